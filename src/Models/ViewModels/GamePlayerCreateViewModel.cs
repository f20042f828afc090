/*
 * Backs adding players to a game: both teams' ids, codes and display names, player totals, the
 * game's available bets, player type choices and bet types.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.ComponentModel.DataAnnotations;
using Gambling.Helpers;
using BrineRia.Model;

namespace Gambling.Models.ViewModels
{
    public class GamePlayerCreateViewModel
    {
        public int Id { get; set; }
        public Double TeamAPlayerTotal { get; set; }
        public Double TeamBPlayerTotal { get; set; }
        public List<GameAvailableBet> AvailableBets { get; set; }
        public int GameId { get; set; }
        public string TeamAsADisplayName { get; set; }
        public string TeamAsBDisplayName { get; set; }
        public int TeamAId { get; set; }
        public int TeamBId { get; set; }
        /// <summary>
        /// The Required checks fall on these string inputs; TeamAPlayerId and TeamBPlayerId are
        /// ints that hold 0 when nothing is bound to them.
        /// </summary>
        [Required(ErrorMessage = "Debe elegir un Jugador")]
        public string TeamAPlayerIdInput { get; set; }
        [Required(ErrorMessage = "Debe elegir un Jugador")]
        public string TeamBPlayerIdInput { get; set; }
        public int TeamAPlayerId { get; set; }
        public int TeamBPlayerId { get; set; }
        public int TeamAsACode { get; set; }
        public int TeamAsBCode { get; set; }
        public string ForeignPlayerToken { get; set; }
        public string LocalPlayerToken { get; set; }
        /// <summary>
        /// String-keyed list paired with PlayerTypeId, which holds the selected key as an int.
        /// </summary>
        public Dictionary<string, string> PlayerTypesList { get; set; }
        public int PlayerTypeId { get; set; }
        public List<BetType> BetTypes { get; set; }
    }
}
