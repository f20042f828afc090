/*
 * Reads goal types from a GamblingEntities context taken from the service locator. GetGoalType
 * uses First, so an unknown id throws InvalidOperationException. GetGoalTypes returns every row,
 * unfiltered.
 */
using System.Collections.Generic;
using System.Linq;
using xVal.ServerSide;

using System.Data.Objects;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    public class DBGoalTypeService : IGoalTypeService
    {
        protected GamblingEntities _db;

        public DBGoalTypeService()
        {
            _db = CommonServiceLocator.ServiceLocator.Current.GetInstance<GamblingEntities>();
        }

        #region Simple CRUD
        public GoalType GetGoalType(int Id)
        {
            return _db.GoalTypeSet.First(G => G.Id == Id);
        }

        public List<GoalType> GetGoalTypes()
        {
            return _db.GoalTypeSet.ToList();
        }

        #endregion
    }
}
