/*
 * Carries one game detail between controller and view: period and detail type as bytes, nullable
 * foreign and local team and player scores that stay null until set, and game, player and bet type
 * identifiers.
 */
using System;
using System.Web;
using BrineRia.Model;

namespace Gambling.Models.ViewData
{
    public class GameDetailViewModel
    {
        public int Id { get; set; }
        public byte Period { get; set; }
        public byte GameDetailType { get; set; }
        public byte? ScoreForeignPlayer { get; set; }
        public byte? ScoreForeignTeam { get; set; }
        public byte? ScoreLocalTeam { get; set; }
        public byte? ScoreLocalPlayer { get; set; }
        public string GameId { get; set; }
        public int GamePlayerId { get; set; }
        public int BetTypeId { get; set; }
        public Int16 PropositionScore { get; set; }
    }
}
