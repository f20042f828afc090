using System;
using System.Linq;
using System.Collections.Generic;
using Gambling.Models;
using Unity;

namespace Gambling.Helpers
{
    /// <summary>
    /// Finds a free team alias code inside the sport's StartCode to FinalCode range.
    /// </summary>
    public static class SequentialCodesHelper
    {
        private static readonly ITeamAliasService TeamAliasService = MvcApplication.Container.Resolve<ITeamAliasService>();
        private static readonly ISportService SportService = MvcApplication.Container.Resolve<ISportService>();

        public static int GetNextTeamAliasCode(int sportId)
        {
            var sport = SportService.GetSport(sportId);

            var codesPoolStart = sport.StartCode;
            var codesPoolEnd = sport.FinalCode;

            var teamAliases = TeamAliasService.GetTeamAliases();
            // With no aliases at all, in any sport, the start of the pool is free.
            if (teamAliases.Count() == 0)
                return codesPoolStart;

            // Keeps only this sport's codes, sorted and distinct, so each index is unique and
            // neighbouring entries can be compared for gaps.
            List<int> codes = teamAliases.Where(c => c.Team.Sport.Id == sport.Id).OrderBy(c => c.Code).Select(c => Convert.ToInt32(c.Code)).Distinct().ToList();

            // If the start code is unused it wins, even when higher codes are free too.
            if (!codes.Where(c => c == codesPoolStart).Any())
                return codesPoolStart; //El primer codigo disponible corresponde al numero de inicio

            //Lleno 'saltos' entre los codigos de los peloteros. Si no hay, se retorna el siguiente al ultimo
            foreach (int code in codes)
            {
                // IndexOf is linear, so the loop is quadratic in the number of codes, but distinct
                // values make each index exact. The first entry has no predecessor.
                int prevCode = codes.IndexOf(code) > 0 ? codes[codes.IndexOf(code) - 1] : 0;

                // A gap means the difference is above 1, e.g. codes 100, 101, 104 give 102.
                if (codes.IndexOf(code) > 0 && ((code - prevCode) > 1))
                {
                    if (prevCode >= codesPoolStart && prevCode <= codesPoolEnd)
                    {
                        return prevCode + 1;
                    }
                }
                // With no gap, the code after the last one is returned unless the last equals
                // FinalCode, e.g. 100 to 103 gives 104.
                if (codes.IndexOf(code) == codes.Count - 1 && code != codesPoolEnd)
                {
                    return code + 1; //Si no encontro lugares para 'saltos', retorno el siguiente al ultimo
                }
            }

            // Reached when the codes are contiguous from the start and the last code equals
            // FinalCode.
            throw new Exception("No hay códigos disponibles");
        }
    }
}
