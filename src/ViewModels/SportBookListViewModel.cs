/*
 * Holds a sportbook key/value list, a source sportbook id and selected sportbook ids.
 */
using System.Collections.Generic;
using System.Web;

namespace Gambling.ViewModels
{
    public class SportBookListViewModel
    {
        public Dictionary<string, string> SportBookList;
        public int SourceSportBookId;
        public List<int> SelectedSportBooks;
    }
}
