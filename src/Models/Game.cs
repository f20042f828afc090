/*
 * Defines a Game entity for the Entity Framework's ObjectContext model, with scalar columns for
 * its schedule, a decimal Maximum, byte status codes and audit fields. It also has navigation
 * properties that reach related bets, details, players, team aliases, tags and period points. Each
 * scalar setter wraps the field write between ReportPropertyChanging and ReportPropertyChanged, so
 * the context's change tracker sees every assignment. Navigation properties keep no fields of
 * their own: they look up the entity's RelationshipManager by association and role name on every
 * access. CreateGame builds an instance by running these same setters.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Game")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [MetadataTypeAttribute(typeof(GameMetadata))]
    public class Game : EntityObject, ITrackable
    {
        #region Factory Method
        /// <summary>
        /// Create a new Game object.
        /// </summary>
        /// <param name="startDate">Initial value of the StartDate property.</param>
        /// <param name="startTime">Initial value of the StartTime property.</param>
        /// <param name="endDate">Initial value of the EndDate property.</param>
        /// <param name="endTime">Initial value of the EndTime property.</param>
        /// <param name="maximum">Initial value of the Maximum property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="localIsMale">Initial value of the LocalIsMale property.</param>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedDate">Initial value of the ModifiedDate property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        public static Game CreateGame(global::System.DateTime startDate, global::System.TimeSpan startTime, global::System.DateTime endDate, global::System.TimeSpan endTime, global::System.Decimal maximum, global::System.Byte status, global::System.Boolean localIsMale, global::System.Int32 id, global::System.DateTime creationDate, global::System.String createdBy, global::System.DateTime modifiedDate, global::System.String modifiedBy)
        {
            // The new Game is not attached to any context yet, so the assignments below only fill
            // fields and raise change notifications; nothing is saved until a caller adds it to a
            // context.
            Game game = new Game();
            // Assignments go through the public setters rather than the fields, so each value
            // passes through StructuralObject.SetValidValue and the change-notification pair
            // exactly as a later edit would.
            game.StartDate = startDate;
            game.StartTime = startTime;
            // Start and end are each split into a DateTime date and a separate TimeSpan time; the
            // factory takes both halves and does no check that the end comes after the start.
            game.EndDate = endDate;
            game.EndTime = endTime;
            // Maximum and Status are copied as given, with no range check here: a negative Maximum
            // or any byte value for Status is accepted.
            game.Maximum = maximum;
            game.Status = status;
            game.LocalIsMale = localIsMale;
            // Id is the entity key, and its setter skips the notification when the value equals
            // the current one; on a fresh object the field starts at 0, so passing 0 leaves the
            // change unreported.
            game.Id = id;
            game.CreationDate = creationDate;
            // CreatedBy and ModifiedBy are the only reference-type parameters; their setters call
            // SetValidValue with isNullable false, so a null here throws and no Game is returned.
            game.CreatedBy = createdBy;
            game.ModifiedDate = modifiedDate;
            game.ModifiedBy = modifiedBy;
            // PublicationStatus has no factory parameter, so a game built here keeps the byte
            // default of 0 until a caller sets it.
            return game;
        }

        #endregion
        #region Simple Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime StartDate
        {
            get
            {
                return _StartDate;
            }
            set
            {
                // The changing/changed pair brackets the write so the state manager can record the
                // original value before the field moves; writing _StartDate directly would bypass
                // tracking and the column would not be updated on save.
                this.ReportPropertyChanging("StartDate");
                // For a value type such as DateTime, SetValidValue returns its argument unchanged;
                // the call keeps this setter uniform with the string setters, where it does reject
                // null.
                _StartDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartDate");
            }
        }
        /// <summary>
        /// Backing field for StartDate; it is non-nullable, so an unset value is DateTime.MinValue
        /// rather than null.
        /// </summary>
        private global::System.DateTime _StartDate;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.TimeSpan StartTime
        {
            get
            {
                return _StartTime;
            }
            set
            {
                this.ReportPropertyChanging("StartTime");
                // StartTime is stored as a TimeSpan independent of StartDate, so for example a
                // date of the 5th and a time of 20:30 stay two values that callers must combine
                // themselves.
                _StartTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartTime");
            }
        }
        private global::System.TimeSpan _StartTime;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime EndDate
        {
            get
            {
                return _EndDate;
            }
            set
            {
                // Unlike Id, this setter reports a change even when the new EndDate equals the old
                // one, so every assignment marks the property as touched.
                this.ReportPropertyChanging("EndDate");
                _EndDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndDate");
            }
        }
        private global::System.DateTime _EndDate;

    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.TimeSpan EndTime
        {
            get
            {
                return _EndTime;
            }
            set
            {
                this.ReportPropertyChanging("EndTime");
                _EndTime = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("EndTime");
            }
        }
        /// <summary>
        /// Backing field for EndTime, paired with _EndDate in the same way _StartTime is paired
        /// with _StartDate.
        /// </summary>
        private global::System.TimeSpan _EndTime;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal Maximum
        {
            get
            {
                return _Maximum;
            }
            set
            {
                this.ReportPropertyChanging("Maximum");
                // Decimal passes through SetValidValue as is; precision and scale limits come from
                // the storage column, not from this property.
                _Maximum = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Maximum");
            }
        }
        private global::System.Decimal _Maximum;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                this.ReportPropertyChanging("Status");
                // Status is a raw byte with no validation, so any value from 0 to 255 is stored;
                // its meanings are not defined in this class.
                _Status = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
            }
        }
        private global::System.Byte _Status;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean LocalIsMale
        {
            get
            {
                return _LocalIsMale;
            }
            set
            {
                this.ReportPropertyChanging("LocalIsMale");
                // LocalIsMale is a non-nullable Boolean, so an unset instance reads false.
                _LocalIsMale = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("LocalIsMale");
            }
        }
        private global::System.Boolean _LocalIsMale;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            get
            {
                return _Id;
            }
            set
            {
                // The equality guard makes reassigning the current key a no-op, so code that
                // copies the same Id back onto a tracked entity does not trigger a key-change
                // notification on the key property.
                if (_Id != value)
                {
                    this.ReportPropertyChanging("Id");
                    // The key is only written after ReportPropertyChanging has run, so the tracker
                    // sees the old key before it is replaced.
                    _Id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("Id");
                }
            }
        }
        private global::System.Int32 _Id;

    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime CreationDate
        {
            get
            {
                return _CreationDate;
            }
            set
            {
                this.ReportPropertyChanging("CreationDate");
                // Audit dates are plain settable properties; nothing in this class fills
                // CreationDate or ModifiedDate automatically, so callers must supply them.
                _CreationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                // The false argument declares the column non-nullable: SetValidValue throws on
                // null, and because ReportPropertyChanging has already run, the changing
                // notification fires without a matching changed one.
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedDate");
                // ModifiedDate is written like any other scalar; this setter does not refresh it
                // when other properties change.
                _ModifiedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModifiedDate");
            }
        }
        private global::System.DateTime _ModifiedDate;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedBy");
                // Same null rejection as CreatedBy: an empty string is accepted, but null throws.
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.String _ModifiedBy;
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte PublicationStatus
        {
            get
            {
                return _PublicationStatus;
            }
            set
            {
                this.ReportPropertyChanging("PublicationStatus");
                // PublicationStatus is a second byte code kept apart from Status; each has its own
                // setter and notifications, so changing one never touches the other.
                _PublicationStatus = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("PublicationStatus");
            }
        }
        private global::System.Byte _PublicationStatus;
        
        #endregion
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameAvailableBets_GamesId", "GameAvailableBet")]
        public EntityCollection<AuthorizedGameAvailableBet> AuthorizedAvailableBets
        {
            get
            {
                // The collection is fetched from the RelationshipManager on each get using the
                // association name "Model.FKBanGameAvailableBets_GamesId" and target role
                // "GameAvailableBet"; both strings must match the model exactly or the lookup
                // fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<AuthorizedGameAvailableBet>("Model.FKBanGameAvailableBets_GamesId", "GameAvailableBet");
            }
            set
            {
                // A null assignment is ignored, leaving the current collection in place; a
                // non-null one is handed to InitializeRelatedCollection, which lets serializers
                // and similar callers supply a collection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<AuthorizedGameAvailableBet>("Model.FKBanGameAvailableBets_GamesId", "GameAvailableBet", value);
                }
            }
        }
    
    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameDetails_GamesId", "GameDetail")]
        public EntityCollection<GameDetail> GameDetails
        {
            get
            {
                // XmlIgnore and SoapIgnore leave this collection out of XML and SOAP
                // serialization, while DataMember keeps it in data-contract serialization;
                // IsReference on the class lets data-contract graphs with cycles back to this Game
                // be written once per object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GameDetail>("Model.FKBanGameDetails_GamesId", "GameDetail");
            }
            set
            {
                // As with the other collection setters, assigning null is not a way to clear
                // GameDetails; items have to be removed from the returned collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GameDetail>("Model.FKBanGameDetails_GamesId", "GameDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamePlayers_GamesId", "GamePlayer")]
        public EntityCollection<GamePlayer> GamePlayers
        {
            get
            {
                // GamePlayers is looked up through its own association, separate from GameDetails,
                // so both collections can be loaded and changed independently.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_GamesId", "GamePlayer");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_GamesId", "GamePlayer", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGames_TeamsAliasIdA", "TeamAlias")]
        public TeamAlias TeamAsA
        {
            get
            {
                // Reading TeamAsA returns the Value of the EntityReference; if the related
                // TeamAlias has not been loaded or attached, this is null even when a foreign key
                // exists.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdA", "TeamAlias").Value;
            }
            // This setter writes Value directly with no null check, so assigning null clears the
            // link, unlike TeamAsAReference below, which ignores null.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdA", "TeamAlias").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeamAlias> TeamAsAReference
        {
            get
            {
                // Exposes the EntityReference itself, so callers can call Load or inspect the
                // reference without going through Value; Browsable false hides it from designer
                // property grids.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdA", "TeamAlias");
            }
            set
            {
                // A null reference object is ignored here, so this setter cannot be used to detach
                // team A; assign TeamAsA = null for that.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdA", "TeamAlias", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGames_TeamsAliasIdB", "TeamAlias")]
        public TeamAlias TeamAsB
        {
            get
            {
                // TeamAsB targets the same TeamAlias type and role name as TeamAsA but through the
                // association "FKBanGames_TeamsAliasIdB", so the two sides are separate links and
                // may point at different or identical aliases.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdB", "TeamAlias").Value;
            }
            // Same behaviour as the TeamAsA setter: null clears the B link, and a non-null alias
            // replaces whatever the reference held.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdB", "TeamAlias").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<TeamAlias> TeamAsBReference
        {
            get
            {
                // Returns the raw reference for side B, which backs both TeamAsB and
                // TeamAsBReference; both properties read and write the same relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdB", "TeamAlias");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<TeamAlias>("Model.FKBanGames_TeamsAliasIdB", "TeamAlias", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTags_GamesId1", "Tag")]
        public EntityCollection<Tag> Tags
        {
            get
            {
                // Tags uses the association "Model.FKBanTags_GamesId1" with role "Tag"; any rename
                // in the model has to be mirrored in this getter and the setter below.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>("Model.FKBanTags_GamesId1", "Tag");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>("Model.FKBanTags_GamesId1", "Tag", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_BanGamesBetsDetails_BanGames", "BetDetail")]
        public EntityCollection<BetDetail> BetDetails
        {
            // BetDetails follows a differently formatted association name than the others; it is
            // still resolved purely by string, so the exact text must be kept.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetDetail>("Model.FK_BanGamesBetsDetails_BanGames", "BetDetail");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetDetail>("Model.FK_BanGamesBetsDetails_BanGames", "BetDetail", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGamePeriodsPoints_GamesId", "BanGamePeriodsPoints")]
        public EntityCollection<PeriodPoints> PeriodsPoints
        {
            // PeriodsPoints returns PeriodPoints items while the role name is
            // "BanGamePeriodsPoints"; the role string, not the CLR type name, is what the lookup
            // needs.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<PeriodPoints>("Model.FKBanGamePeriodsPoints_GamesId", "BanGamePeriodsPoints");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<PeriodPoints>("Model.FKBanGamePeriodsPoints_GamesId", "BanGamePeriodsPoints", value);
                }
            }
        }

    	/// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanGameAvailableBetsWork_GamesId", "BanGameAvailableBetsWork")]
        public EntityCollection<GameAvailableBet> AvailableBets
        {
            get
            {
                // AvailableBets holds GameAvailableBet items through
                // "FKBanGameAvailableBetsWork_GamesId" and is a separate relationship from
                // AuthorizedAvailableBets, so adding a bet to one collection does not place it in
                // the other.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GameAvailableBet>("Model.FKBanGameAvailableBetsWork_GamesId", "BanGameAvailableBetsWork");
            }
            set
            {
                // Null is ignored here too; only a non-null collection is passed to
                // InitializeRelatedCollection for the AvailableBets relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GameAvailableBet>("Model.FKBanGameAvailableBetsWork_GamesId", "BanGameAvailableBetsWork", value);
                }
            }
        }
    
        #endregion
    }
    
    #endregion
    
}
