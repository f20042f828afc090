/*
 * Reads goal types, either one by code or the full list.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;

namespace Gambling.Models
{
	public interface IGoalTypeService
	{
        GoalType GetGoalType(Int32 Code);
        List<GoalType> GetGoalTypes();
	}
}
