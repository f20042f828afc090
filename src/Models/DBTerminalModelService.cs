 /*
  * Reads terminal models from the located GamblingEntities context, either one by Id or all of
  * them, each loaded together with its TerminalMaker.
  */
 using System.Collections.Generic;
 using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using Model = BrineRia.Model;
using Service = BrineRia.Core.Services;
 using CommonServiceLocator;


namespace Gambling.Models
{
	public class DBTerminalModelService : ITerminalModelService
	{
		/// <summary>
		/// The initializer creates a context that the constructor then replaces with the located
		/// instance.
		/// </summary>
		protected GamblingEntities _Db = new GamblingEntities();

		 public DBTerminalModelService()
		 {
			 _Db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
		 }

		 public TerminalModel GetTerminalModel(int Id)
		 {
			  
			  // The Include loads each model's maker with it, and First throws when no model has
			  // the given Id.
			  return (from TerminalModel in _Db.TerminalModelSet.Include("TerminalMaker")
					  where TerminalModel.Id == Id
					  select TerminalModel).First();
		 }

		 public List<TerminalModel> GetTerminalModels()
		 {
			  return _Db.TerminalModelSet.Include("TerminalMaker").ToList();
		 }
	}
}
