using System;
using System.Collections.Generic;

namespace Gambling.Models
{
    public interface ISportNomialService
    {
        List<SportNomial> GetSportNomials();
        /// <summary>
        /// Paged, sorted and searched. RecordsFound is the total before paging.
        /// </summary>
        List<SportNomial> GetSportNomials(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);
        List<SportNomial> GetLatestSportNomials(Int32 Size);
        /// <summary>
        /// The latest nomials of one sport.
        /// </summary>
        List<SportNomial> GetLatestSportNomials(Int32 Size, Int32 SportCode, Int32? DivisionCode = null);
        List<SportNomial> GetSportNomialsBySport(Int32 SportCode);

        SportNomial GetSportNomial(Int32 Code);
        Boolean AddSportNomial(SportNomial SportNomialToAdd, Int32 SportCode, Int32 DivisionCode);
        /// <summary>
        /// Copies the nomials of sport A and division A to sport B and division B.
        /// </summary>
        Boolean CopySportNomials(Int32 SportCodeA, Int32 SportCodeB, Int32 DivisionCodeA, Int32 DivisionCodeB);
        /// <summary>
        /// Adds one nomial per male step from Min to Max.
        /// </summary>
        Boolean AddSportNomialsByRange(Int32 Min, Int32 Max, Int32 IncrementMale, Int32 IncrementFemale, Int32 StartingFemale,
            Int32 SportCode, Int32 DivisionCode);
        Boolean UpdateSportNomial(SportNomial SportNomialToEdit, Int32 SportCode, Int32 DivisionCode);
        Boolean DeleteSportNomial(Int32 Code);
    }
}
