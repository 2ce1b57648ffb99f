/*
 * Tournament bracket data: an entry per player with win and lose counts and a seed, and a match
 * record that lists its entries with the match type, state and win type from Enums.
 */
using System;
using System.Collections.Generic;

namespace BKNetworkFrameworkCS
{
    ////////////////////////////////////////////////////////////////
    // Tournament
    ////////////////////////////////////////////////////////////////

    public class CTournamentBaseEntry
    {
        public int i32ActorID;
        public string strUID = string.Empty;
        public string strFacebookUID = string.Empty;
        public int i32Level;
        public int i32WinCnt;
        public int i32LoseCnt;
        public int i32Seed;
    }

    public class CTournamentMatchHistory
    {
        public int i32MatchID;
        /// <summary>
        /// This defaults to Normal (0), which ETOURNAMENT_MATCH_TYPE also names as the
        /// quarter-final round.
        /// </summary>
        public ETOURNAMENT_MATCH_TYPE eMatchType;
        public ETOURNAMENT_MATCH_STATE eMatchState;
        public EWIN_TYPE eWinType;
        public int i32WinnerActorID;
        public List<CTournamentBaseEntry> listMatchEntries = new List<CTournamentBaseEntry>();
    }
}
