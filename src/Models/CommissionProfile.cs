/*
 * Defines the CommissionProfile entity for an Entity Framework ObjectContext model: a row keyed by
 * Id with a profile name, a byte status and creation and modification audit fields, plus five
 * collections of related entities (detail rows, sport books, storing centers, terminals and
 * users). Each scalar property wraps a private field and sends every write through
 * ReportPropertyChanging, StructuralObject.SetValidValue and ReportPropertyChanged, so the change
 * tracker sees the old value before the field moves. Navigation properties keep no fields of their
 * own; they look up their collections in the entity's RelationshipManager by relationship name and
 * target role. CreateCommissionProfile fills every non-nullable scalar in one call through those
 * same setters.
 */
namespace Gambling.Models
{
    #region Contexts
    
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// There are no comments for CommissionProfile in the schema.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="CommissionProfile")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class CommissionProfile : EntityObject
    {
        /// <summary>
        /// Create a new CommissionProfile object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="profile">Initial value of the Profile property.</param>
        /// <param name="status">Initial value of the Status property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedDate">Initial value of the ModifiedDate property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        public static CommissionProfile CreateCommissionProfile(global::System.Int32 id, global::System.String profile, global::System.Byte status, global::System.DateTime creationDate, global::System.String createdBy, global::System.DateTime modifiedDate, global::System.String modifiedBy)
        {
            // The factory uses the public setters rather than the fields, so each value gets the
            // same null checks and change notifications as a later edit; passing null for profile,
            // createdBy or modifiedBy throws here instead of at save time.
            CommissionProfile commissionProfile = new CommissionProfile();
            commissionProfile.Id = id;
            commissionProfile.Profile = profile;
            commissionProfile.Status = status;
            commissionProfile.CreationDate = creationDate;
            commissionProfile.CreatedBy = createdBy;
            commissionProfile.ModifiedDate = modifiedDate;
            commissionProfile.ModifiedBy = modifiedBy;
            // The new object is returned without being added to any context; the caller must
            // attach or add it before the change tracker follows its edits.
            return commissionProfile;
        }

        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property Id in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 Id
        {
            // Returns the backing field as is; an instance built with new rather than the factory
            // reads 0 until a value is assigned.
            get
            {
                return _Id;
            }
            set
            {
                // Id is marked as the entity key, and Entity Framework refuses to change the key
                // of an entity it already tracks with a key, so this call is where such an edit
                // fails.
                this.ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Id");
            }
        }
        /// <summary>
        /// Holds the key value; it is only changed through the Id setter so that tracking
        /// notifications are raised.
        /// </summary>
        private global::System.Int32 _Id;
    
        /// <summary>
        /// There are no comments for Property Profile in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String Profile
        {
            get
            {
                return _Profile;
            }
            set
            {
                this.ReportPropertyChanging("Profile");
                // The false argument marks the column as non-nullable, so SetValidValue throws a
                // ConstraintException on null; ReportPropertyChanging has already run by then, the
                // field keeps its old value and ReportPropertyChanged is never reached.
                _Profile = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("Profile");
            }
        }
        /// <summary>
        /// Stays null on an instance made with new until the setter runs, even though the model
        /// declares the column non-nullable.
        /// </summary>
        private global::System.String _Profile;
    
        /// <summary>
        /// There are no comments for Status in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Byte Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Changing must be reported before the assignment so the tracker can capture the
                // original value for the update.
                this.ReportPropertyChanging("Status");
                // For a byte, SetValidValue returns the value unchanged; the range is 0 to 255,
                // and an unchecked cast such as (byte)300 arrives here as 44.
                _Status = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("Status");
            }
        }
        /// <summary>
        /// Defaults to 0 when the factory is not used.
        /// </summary>
        private global::System.Byte _Status;
    
        /// <summary>
        /// There are no comments for Property CreationDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // DateTime is a value type, so no null check applies; an unset date stays
                // DateTime.MinValue rather than failing.
                _CreationDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;
    
        /// <summary>
        /// There are no comments for CreatedBy in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // Same non-null rule as Profile: a null author name throws before the field is
                // written.
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
    
        /// <summary>
        /// There are no comments for ModifiedDate in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime ModifiedDate
        {
            get
            {
                return _ModifiedDate;
            }
            set
            {
                // The modified date is stored exactly as passed; nothing here stamps the current
                // time, so callers must set it themselves.
                this.ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ModifiedDate");
            }
        }
        private global::System.DateTime _ModifiedDate;
    
        /// <summary>
        /// There are no comments for ModifiedBy in the schema.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                // Rejects null in the same way as the other string columns, leaving the previous
                // author name in place.
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                this.ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.String _ModifiedBy;

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// There are no comments for ConfCommissionProfileDetails in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "ConfCommissionProfileDetails")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<CommissionProfileDetail> Details
        {
            // The getter asks the RelationshipManager for the collection matching this
            // relationship and target role, so repeated reads on one instance return the same
            // tracked collection. The DataMember attribute keeps the collection in data contract
            // serialization, while the XML and SOAP serializers skip it.
            get
            {
                // The relationship string is the model namespace plus the association name, and
                // both must match the EDM association exactly as spelled there, or the lookup
                // fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<CommissionProfileDetail>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "ConfCommissionProfileDetails");
            }
            set
            {
                // A null assignment is silently ignored. A non-null collection is handed to
                // InitializeRelatedCollection, which is how a collection restored by
                // deserialization is joined to this entity rather than copied item by item.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<CommissionProfileDetail>("Model.FK_ConfCommisionProfileDetails_ConfCommisionProfileId1", "ConfCommissionProfileDetails", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for SportBook in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanSportBooks_ConfCommissionProfileId", "SportBook")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<SportBook> SportBooks
        {
            get
            {
                // Same lookup pattern as Details, here for the sport books that point at this
                // profile through their foreign key.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportBook>("Model.FKBanSportBooks_ConfCommissionProfileId", "SportBook");
            }
            set
            {
                // As with Details, null leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportBook>("Model.FKBanSportBooks_ConfCommissionProfileId", "SportBook", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for StoringCenter in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanStoringCenters_ConfCommissionProfileId", "StoringCenter")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<StoringCenter> StoringCenters
        {
            get
            {
                // Returns the storing centers linked through their commission profile foreign key;
                // the role name passed second must equal the one named in the attribute above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<StoringCenter>("Model.FKBanStoringCenters_ConfCommissionProfileId", "StoringCenter");
            }
            set
            {
                // Only a non-null collection replaces the relationship's collection; null leaves
                // it untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<StoringCenter>("Model.FKBanStoringCenters_ConfCommissionProfileId", "StoringCenter", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for Terminal in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTerminals_ConfCommissionProfileId", "Terminal")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<Terminal> Terminals
        {
            get
            {
                // Returns the terminals assigned this profile, through the same
                // RelationshipManager lookup as the other collections.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Terminal>("Model.FKBanTerminals_ConfCommissionProfileId", "Terminal");
            }
            set
            {
                // The null guard keeps a serializer that writes null from clearing the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Terminal>("Model.FKBanTerminals_ConfCommissionProfileId", "Terminal", value);
                }
            }
        }
    
        /// <summary>
        /// There are no comments for User in the schema.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanUsers_ConfCommissionProfileId", "User")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<User> Users
        {
            get
            {
                // Returns the users assigned this profile; reading it does not copy the users, it
                // gives the live tracked collection.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<User>("Model.FKBanUsers_ConfCommissionProfileId", "User");
            }
            set
            {
                // As with the other navigation setters, only a non-null value reaches
                // InitializeRelatedCollection.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<User>("Model.FKBanUsers_ConfCommissionProfileId", "User", value);
                }
            }
        }

        #endregion
    }
    
    #endregion
}
