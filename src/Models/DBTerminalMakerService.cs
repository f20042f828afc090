 /*
  * Reads terminal makers from the GamblingEntities context resolved from the service locator,
  * either one by Id or the whole set as a list.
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
	public class DBTerminalMakerService : ITerminalMakerService
	{
		 protected GamblingEntities DB;

		 public DBTerminalMakerService()
		 {
			 DB = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
		 }

		 public TerminalMaker GetTerminalMaker(int Id)
		 {
			  
			  // First throws InvalidOperationException when no maker has the given Id.
			  return (from TerminalMaker in DB.TerminalMakerSet
					  where TerminalMaker.Id == Id
					  select TerminalMaker).First();
		 }

		 public List<TerminalMaker> GetTerminalMakers()
		 {
			  // Loads every maker into memory.
			  return DB.TerminalMakerSet.ToList();
		 }
	}
}
