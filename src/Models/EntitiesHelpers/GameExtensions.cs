using System;

namespace Gambling.Models.EntitiesHelpers
{
    public static class GameExtensions
    {
        /// <summary>
        /// A game has started once the clock passes its start date plus its start time.
        /// </summary>
        public static bool HasStarted(this Game Game)
        {
            return DateTime.Now >= Game.StartDate.Date.Add(Game.StartTime);
        }

        /// <summary>
        /// Both teams of a game play the same sport; it is read from team A, so
        /// TeamAsA.Team.Sport must be loaded.
        /// </summary>
        public static Sport GetSport(this Game Game)
        {
            return Game.TeamAsA.Team.Sport;
        }

        /// <summary>
        /// The division of the game's teams, read from team A (TeamAsA.Team.Division must be
        /// loaded).
        /// </summary>
        public static Division GetTeamsDivision(this Game Game)
        {
            return Game.TeamAsA.Team.Division;
        }
    }
}
