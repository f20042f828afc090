/*
 * Declares the main game contract. Games can be loaded in several forms: for editing, for
 * displaying lines, with team aliases, or as the last game. It lists and pages games by date or
 * for today, and exposes available bets, score types and game details. Games are added and updated
 * from posted forms and bet line view models. It saves results, finds the next game id and
 * authorizes a division's games for a date.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using BrineRia.Model;
using Gambling.Models.ViewModels;
using Gambling.Models.ViewData;

namespace Gambling.Models
{
    public interface IGameService
    {
        Game GetLastGame();
        Game GetGame(Int32 Code);
        Game GetGameForEdition(int id);
        Game SoftGetGame(int id);
        Game GetGameForDisplayLine(int GameId);
        /// <summary>
        /// Relationships is passed as an array of strings with the query request.
        /// </summary>
        IQueryable<Game> GetGames(string[] Relationships);
        Game GetGameAndTeamAliases(int id);
        IQueryable<GameAvailableBet> GetAvailableBetsForGame(int GameId);
        List<GameDetail> GetGameDetails(Int32 GameCode);
        List<GameDetail> GetGameDetailsAndGamePlayersForGame(int id);
        List<BetDetail> GetGameBetDetailsForQualify(Int32 Id);
        List<Byte> GetGameScoreTypesForGame(Int32 GameId);
        /// <summary>
        /// Returns the ids of game players that use the given score type.
        /// </summary>
        List<Int32> GetGamePlayersUsingScoreType(Int32 GameId, Byte ScoreType);
        GameAvailableBet GetAvailableBet(Int32 Id);

        List<Game> GetLatestGames(Int32 Size);
        /// <summary>
        /// Each filter and the paging values are nullable, and RecordsFound reports the number of
        /// matches.
        /// </summary>
        List<Game> GetActiveGamesByDate(DateTime SearchDate, Int32? SportCode, Int32? DivisionCode, Int32? PageIndex, Int32? PageSize, out Int32 RecordsFound);
        Sport GetGameSport(Int32 id);
        Division GetGameDivision(Int32 id);
        IQueryable<BetTypePeriod> GetBetTypePeriodsUsedByGame(Int32 GameId);
        IEnumerable<Game> GetGamesForToday();
        IQueryable<SportsResultViewModel> GetGamesResults(DateTime date);

        /// <summary>
        /// This paged overload of GetGamesForToday adds sorting and search, with RecordsFound last.
        /// </summary>
        List<Game> GetGamesForToday(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);


        /// <summary>
        /// Takes the posted form and the bet line view models together with the game.
        /// </summary>
        void AddGame(Game GameToAdd, NameValueCollection Form, List<BetLineViewModel> betLineViewModels);
        void UpdateAvailableBet(GameAvailableBet ModifiedAvailableBet);
        void UpdateGame(Game GameToUpdate);
        /// <summary>
        /// The form-based update returns a Boolean, unlike the void UpdateGame above it.
        /// </summary>
        Boolean UpdateGame(Game updatedGame, NameValueCollection form, List<BetLineViewModel> updatedLineViewModels);

        /// <summary>
        /// Returns a Boolean and writes the id through NextGameId.
        /// </summary>
        Boolean GetNextGameId(Int32 CurrentGameId, out Int32 NextGameId);
        /// <summary>
        /// Results arrive as a list of game detail view models for one game code.
        /// </summary>
        Boolean SaveGameResults(Int32 GameCode, List<GameDetailViewModel> GameDetails);
        void AuthorizeAllGamesForDivision(Int32 DivisionId, DateTime Date, AuthorizeAllGamesForDivisionMode Mode);
    }

    /// <summary>
    /// Selects whether AuthorizeAllGamesForDivision covers game bets, player bets or both.
    /// </summary>
    public enum AuthorizeAllGamesForDivisionMode
    {
        GameBets,
        PlayerBets,
        Both
    }
}
