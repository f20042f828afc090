/*
 * Reads and saves the application settings as a single row, always taking the row with the lowest
 * Id when more than one exists. GetCurrentSettings gives that row or an unsaved placeholder.
 * SaveApplicationSettings validates the posted settings, then either inserts them as the first row
 * or copies their editable fields onto the stored one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrineRia.Core.Services.General;
using BrineRia.Model;
using BrineRia.Model.Tracking;
using CommonServiceLocator;
using xVal.ServerSide;

namespace BrineRia.Lotto.Services.General
{
    /// <summary>
    /// The application settings, kept in one row.
    /// </summary>
    public class SettingsService : ISettingsService
    {
        private readonly LottoEntities _db;

        public SettingsService()
        {
            _db = ServiceLocator.Current.GetInstance<LottoEntities>();
        }

        /// <summary>
        /// The stored settings, or new empty ones when none were saved yet.
        /// </summary>
        public Settings GetCurrentSettings()
        {
            // The placeholder is not added to the context, so nothing is written until it is
            // passed to SaveApplicationSettings.
            return _db.SettingsSet.OrderBy(Settings => Settings.Id).FirstOrDefault() ?? new Settings { CompanyName = string.Empty };
        }

        public Boolean SaveApplicationSettings(Settings SettingsToSave)
        {
            // Both checks run before throwing, so the caller gets every error at once; zero
            // expiration days is accepted.
            var Errors = new List<ErrorInfo>();
            if (String.IsNullOrEmpty(SettingsToSave.CompanyName))
                Errors.Add(new ErrorInfo("CompanyName", "Debe especificar el nombre de la compañía."));
            if (SettingsToSave.TicketExpirationDays < 0)
                Errors.Add(new ErrorInfo("TicketExpirationDays", "Los días de expiración de los tickets no pueden ser negativos."));
            if (Errors.Any())
                throw new RulesException(Errors);

            var Stored = _db.SettingsSet.OrderBy(Settings => Settings.Id).FirstOrDefault();
            if (Stored == null)
            {
                SettingsToSave.SetTrackingData();
                _db.AddToSettingsSet(SettingsToSave);
            }
            else
            {
                // Only these two fields are copied; any other value posted in SettingsToSave is
                // ignored when a row already exists.
                Stored.CompanyName = SettingsToSave.CompanyName;
                Stored.TicketExpirationDays = SettingsToSave.TicketExpirationDays;
                Stored.SetTrackingData(Stored);
            }

            _db.SaveChanges();
            return true;
        }
    }
}
