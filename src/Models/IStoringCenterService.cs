/*
 * Contract for StoringCenter records: all of them, those of one company, a sorted and searched
 * page whose match count comes back through RecordsFound, lookup by Id, and add, update and
 * delete, where add and update also take posted form values.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Gambling.Models
{
    public interface IStoringCenterService
    {
        List<StoringCenter> GetStoringCenters();
        List<StoringCenter> GetStoringCentersByCompany(Int32 CompanyId);
        List<StoringCenter> GetStoringCenters(
            Int32 PageIndex,
            Int32 PageSize,
            String SortColumnName,
            String SortColumnOrder,
            String SearchText,
            out Int32 RecordsFound);

        StoringCenter GetStoringCenter(Int32 Id);
        Boolean AddStoringCenter(StoringCenter StoringCenterToAdd, NameValueCollection Form);
        Boolean UpdateStoringCenter(StoringCenter StoringCenterToEdit, NameValueCollection Form);
        Boolean DeleteStoringCenter(Int32 Code);
    }
}
