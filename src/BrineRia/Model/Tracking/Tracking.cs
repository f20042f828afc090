using System;
using System.Web;

namespace BrineRia.Model.Tracking
{
    /// <summary>
    /// An entity that records who created it and who last changed it, and when.
    /// </summary>
    public interface ITrackable
    {
        DateTime CreationDate { get; set; }
        string CreatedBy { get; set; }
        DateTime ModifiedDate { get; set; }
        string ModifiedBy { get; set; }
    }

    public static class TrackingExtensions
    {
        /// <summary>
        /// Stamps a new entity as created and modified now by the current user.
        /// </summary>
        public static void SetTrackingData(this ITrackable Entity)
        {
            Entity.CreationDate = DateTime.Now;
            Entity.CreatedBy = CurrentUserName();
            Entity.ModifiedDate = Entity.CreationDate;
            Entity.ModifiedBy = Entity.CreatedBy;
        }

        /// <summary>
        /// Stamps an edited entity as modified now by the current user, keeping the creation data
        /// of the stored original.
        /// </summary>
        public static void SetTrackingData(this ITrackable Entity, ITrackable Original)
        {
            Entity.CreationDate = Original.CreationDate;
            Entity.CreatedBy = Original.CreatedBy;
            Entity.ModifiedDate = DateTime.Now;
            Entity.ModifiedBy = CurrentUserName();
        }

        private static string CurrentUserName()
        {
            HttpContext Context = HttpContext.Current;
            return Context != null && Context.User != null ? Context.User.Identity.Name : Environment.UserName;
        }
    }

    /// <summary>
    /// Row statuses are stored as one byte; 0 marks a soft-deleted row.
    /// </summary>
    public enum Status : byte
    {
        Deleted = 0,
        Active = 1
    }

    public enum EntityStatus : byte
    {
        Deleted = 0,
        Active = 1,
        Enabled = 1,
        NotLoggedIn_OrBlocked = 2
    }

    public enum RowStatus : byte
    {
        Deleted = 0,
        Active = 1
    }

    public enum GamblingEntitiesStatuses : byte
    {
        ToDelete = 0,
        Active = 1
    }

    public static class Enums
    {
        public enum Status : byte
        {
            Deleted = 0,
            Active = 1
        }
    }
}
