/*
 * Defines the Entity Framework entity for a sport. It holds scalar columns such as name, limits,
 * period count, status, start and final codes and audit fields. It also holds navigation
 * properties to bet templates, bet compatibilities, divisions, teams, nominals, bet types and a
 * goal type. Every scalar setter sends changing and changed notifications around its assignment,
 * so the object context sees each edit. Relationship properties keep no fields of their own and
 * read and write through the entity's RelationshipManager, keyed by association name and target
 * role. CreateSport builds a detached instance, and MergeProperties copies a chosen subset of
 * values from another instance onto this one.
 */
namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Objects.DataClasses;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;
    using System.Web;
    using System.Xml.Serialization;
    using BrineRia.Model;
    using BrineRia.Model.Tracking;
    
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Sport")]
    [MetadataTypeAttribute(typeof(SportMetadata))]
    public class Sport : EntityObject, ITrackable
    {
        /// <summary>
        /// Create a new Sport object.
        /// </summary>
        /// <param name="name">Initial value of the Name property.</param>
        /// <param name="maximum">Initial value of the Maximum property.</param>
        /// <param name="periods">Initial value of the Periods property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="substituteForPicking">Initial value of the SubstituteForPicking property.</param>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedDate">Initial value of the ModifiedDate property.</param>
        /// <param name="startCode">Initial value of the StartCode property.</param>
        /// <param name="finalCode">Initial value of the FinalCode property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        /// <param name="allowsTeasers">Initial value of the AllowsTeasers property.</param>
        /// <param name="calcPointsFromTable">Initial value of the CalcPointsFromTable property.</param>
        public static Sport CreateSport(string name, global::System.Decimal maximum, global::System.Byte periods, global::System.Byte status, global::System.Int16 substituteForPicking, global::System.Int32 id, global::System.DateTime creationDate, string createdBy, global::System.DateTime modifiedDate, global::System.Int32 startCode, global::System.Int32 finalCode, string modifiedBy, global::System.Boolean allowsTeasers, global::System.Boolean calcPointsFromTable)
        {
            // Takes exactly the scalars whose setters reject null or are non-nullable value types;
            // LogoURL is the only scalar left out and stays null. Each assignment goes through the
            // property setter, so a null name, createdBy or modifiedBy throws here, before the
            // object is returned.
            Sport sport = new Sport();
            sport.Name = name;
            sport.Maximum = maximum;
            sport.Periods = periods;
            sport.Status = status;
            sport.SubstituteForPicking = substituteForPicking;
            sport.Id = id;
            sport.CreationDate = creationDate;
            sport.CreatedBy = createdBy;
            sport.ModifiedDate = modifiedDate;
            // No check links StartCode to FinalCode, so a call with startCode 5 and finalCode 3 is
            // stored as given.
            sport.StartCode = startCode;
            sport.FinalCode = finalCode;
            sport.ModifiedBy = modifiedBy;
            sport.AllowsTeasers = allowsTeasers;
            sport.CalcPointsFromTable = calcPointsFromTable;
            // The new object belongs to no context and has no related entities; it must be added
            // to a context before saving persists it.
            return sport;
        }
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get
            {
                return _Name;
            }
            // The order matters: ReportPropertyChanging lets the tracker capture the old value
            // before the field changes, and ReportPropertyChanged then records the change, which
            // marks the property modified on an attached entity.
            set
            {
                this.ReportPropertyChanging("Name");
                // Passing false makes SetValidValue throw on null, matching IsNullable=false, so
                // an empty name must be an empty string rather than null.
                _Name = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Name");
            }
        }
        /// <summary>
        /// Writing this field directly skips the notifications, so the context would neither see
        /// nor save the change.
        /// </summary>
        private string _Name;
    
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
                // Value types pass through SetValidValue unchanged, so no range is enforced; a
                // Maximum of -10 or 0 is stored as given.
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
        public global::System.Byte Periods
        {
            get
            {
                return _Periods;
            }
            set
            {
                this.ReportPropertyChanging("Periods");
                // The byte type alone bounds Periods to 0 through 255; the setter adds no further
                // limit.
                _Periods = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Periods");
            }
        }
        private global::System.Byte _Periods;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public string LogoURL
        {
            get
            {
                return _LogoURL;
            }
            set
            {
                this.ReportPropertyChanging("LogoURL");
                // Passing true allows null, so LogoURL is the one string scalar that may stay
                // unset; CreateSport does not take it.
                _LogoURL = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("LogoURL");
            }
        }
        private string _LogoURL;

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
                // Any byte from 0 to 255 is accepted, and the class gives no meaning to particular
                // values.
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
        public global::System.Int16 SubstituteForPicking
        {
            get
            {
                return _SubstituteForPicking;
            }
            set
            {
                this.ReportPropertyChanging("SubstituteForPicking");
                // Stored as a 16-bit signed value, so callers must fit it in -32768 through 32767
                // before assigning.
                _SubstituteForPicking = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("SubstituteForPicking");
            }
        }
        private global::System.Int16 _SubstituteForPicking;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            // Id is the entity key property, so it forms the EntityKey that identifies this row to
            // the context and to related entities.
            get
            {
                return _Id;
            }
            set
            {
                this.ReportPropertyChanging("Id");
                // Assigning a new key to an entity already attached and tracked is refused by the
                // framework during the changing notification.
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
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
                // The DateTime is stored as given, with no check of its Kind and no conversion.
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
        public string CreatedBy
        {
            get
            {
                return _CreatedBy;
            }
            set
            {
                this.ReportPropertyChanging("CreatedBy");
                // Null is rejected here as well, so callers must supply a creator name before
                // saving.
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private string _CreatedBy;
    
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
                // Nothing in this class refreshes ModifiedDate when other properties change, and
                // MergeProperties leaves it alone, so callers must set it themselves.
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
        public global::System.Int32 StartCode
        {
            get
            {
                return _StartCode;
            }
            set
            {
                this.ReportPropertyChanging("StartCode");
                _StartCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("StartCode");
            }
        }
        private global::System.Int32 _StartCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 FinalCode
        {
            get
            {
                return _FinalCode;
            }
            set
            {
                this.ReportPropertyChanging("FinalCode");
                _FinalCode = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FinalCode");
            }
        }
        private global::System.Int32 _FinalCode;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string ModifiedBy
        {
            get
            {
                return _ModifiedBy;
            }
            set
            {
                this.ReportPropertyChanging("ModifiedBy");
                // Rejects null like the other audit string, so a merge or update path must set it
                // explicitly.
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ModifiedBy");
            }
        }
        private string _ModifiedBy;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean AllowsTeasers
        {
            get
            {
                return _AllowsTeasers;
            }
            set
            {
                this.ReportPropertyChanging("AllowsTeasers");
                // A plain flag with no dependency on other properties; setting it true does not
                // check BetTypes or any other relation.
                _AllowsTeasers = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("AllowsTeasers");
            }
        }
        private global::System.Boolean _AllowsTeasers;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean CalcPointsFromTable
        {
            get
            {
                return _CalcPointsFromTable;
            }
            set
            {
                this.ReportPropertyChanging("CalcPointsFromTable");
                // Stored like AllowsTeasers; nothing in this class reads the flag.
                _CalcPointsFromTable = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CalcPointsFromTable");
            }
        }
        private global::System.Boolean _CalcPointsFromTable;

        #endregion
    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanCompatibilityBets_SportsId", "BetCompatibility")]
        public EntityCollection<BetCompatibility> BetsCompatibility
        {
            get
            {
                // The manager hands back the collection bound to this association and role; it
                // holds only entities that have been loaded or added, so it may be empty for a
                // sport that has rows in the database.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetCompatibility>("Model.FKBanCompatibilityBets_SportsId", "BetCompatibility");
            }
            set
            {
                // Null is ignored so that a serializer writing a null member leaves the existing
                // collection alone; a non-null value attaches that collection instance as the
                // relation's contents.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetCompatibility>("Model.FKBanCompatibilityBets_SportsId", "BetCompatibility", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanBetTemplates_BanSportsId", "BetTemplate")]
        public EntityCollection<BetTemplate> BetTemplates
        {
            get
            {
                // Same lookup as BetsCompatibility but through the bet-template association, so
                // the two collections never share contents by accident.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetTemplate>("Model.FKBanBetTemplates_BanSportsId", "BetTemplate");
            }
            set
            {
                // As with the other collections, a null assignment is a no-op rather than a way to
                // clear the relation.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetTemplate>("Model.FKBanBetTemplates_BanSportsId", "BetTemplate", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSports_BetTypesId", "BetType")]
        public BetType DefaultBetType
        {
            get
            {
                // Value is null when the reference has not been loaded or no bet type is linked,
                // so callers must check for null before using it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanSports_BetTypesId", "BetType").Value;
            }
            // Unlike the collection setters, this one passes null through, which clears the
            // default bet type relation.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanSports_BetTypesId", "BetType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> DefaultBetTypeReference
        {
            get
            {
                // Gives the reference object itself, whose EntityKey and load state can be read or
                // set without loading the BetType, as MergeProperties does for GoalType.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanSports_BetTypesId", "BetType");
            }
            set
            {
                // Null is ignored here, so clearing the default bet type goes through
                // DefaultBetType instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanSports_BetTypesId", "BetType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanDivision_SportsId", "Division")]
        public EntityCollection<Division> Divisions
        {
            get
            {
                // Divisions loaded or added for this sport appear here; adding one also sets that
                // division's side of the same association.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Division>("Model.FKBanDivision_SportsId", "Division");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Division>("Model.FKBanDivision_SportsId", "Division", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSports_GoalsTypesId", "GoalType")]
        public GoalType GoalType
        {
            get
            {
                // Returns null until the goal type is loaded or assigned, even when the row has a
                // key for it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GoalType>("Model.FKBanSports_GoalsTypesId", "GoalType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GoalType>("Model.FKBanSports_GoalsTypesId", "GoalType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<GoalType> GoalTypeReference
        {
            get
            {
                // MergeProperties works through this reference, copying its EntityKey rather than
                // the GoalType object.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<GoalType>("Model.FKBanSports_GoalsTypesId", "GoalType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<GoalType>("Model.FKBanSports_GoalsTypesId", "GoalType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportsNomials_SportsId", "SportNomial")]
        public EntityCollection<SportNomial> SportNomials
        {
            get
            {
                // Uses the sport-nominal association; its contents follow the same loading rules
                // as the other collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportNomial>("Model.FKBanSportsNomials_SportsId", "SportNomial");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportNomial>("Model.FKBanSportsNomials_SportsId", "SportNomial", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTeams_SportsId", "Team")]
        public EntityCollection<Team> Teams
        {
            get
            {
                // Teams appear here only after they are loaded or linked through the context.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Team>("Model.FKBanTeams_SportsId", "Team");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Team>("Model.FKBanTeams_SportsId", "Team", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "BanSportsBets", "BetType")]
        public EntityCollection<BetType> BetTypes
        {
            get
            {
                // This association differs from the two single bet-type references, so a bet type
                // in this collection is not made a default, and a default need not appear here.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetType>("Model.BanSportsBets", "BetType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetType>("Model.BanSportsBets", "BetType", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_BanSports_BanBetTypes", "BetType")]
        public BetType DefaultBetTypeForTotals
        {
            get
            {
                // Same target type as DefaultBetType but a different association, so the two
                // defaults are tracked apart and may point at different bet types.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_BanSports_BanBetTypes", "BetType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_BanSports_BanBetTypes", "BetType").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> DefaultBetTypeForTotalsReference
        {
            get
            {
                // Exposes the reference so its key can be set or read without loading the BetType
                // for totals.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FK_BanSports_BanBetTypes", "BetType");
            }
            set
            {
                // A null assignment leaves the existing reference in place, matching the other
                // reference setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FK_BanSports_BanBetTypes", "BetType", value);
                }
            }
        }

        #endregion

        /// <summary>
        /// This method used for track entities
        /// </summary>
        public Sport MergeProperties(Sport SportToMerge)
        {
            
            // Copies only Name, Maximum, Periods and the GoalType key; Id, Status, codes, flags,
            // audit fields, LogoURL and every other relation keep this instance's values. A null
            // argument throws NullReferenceException here, before anything changes.
            this.Name = SportToMerge.Name;
            // Each copy goes through the setter, so on an attached entity the tracker records it
            // just like a direct edit.
            this.Maximum = SportToMerge.Maximum;
            this.Periods = SportToMerge.Periods;
            // Copying the EntityKey relinks this sport to the same goal type without loading it,
            // so it works even when the other instance's GoalType value was never loaded; a null
            // key is copied as well.
            this.GoalTypeReference.EntityKey = SportToMerge.GoalTypeReference.EntityKey;
            // Returns this instance, not a new one, so calls can be chained and the argument
            // itself is left unchanged.
            return this;

        }
    }
}
