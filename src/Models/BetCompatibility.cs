/*
 * Maps one Entity Framework entity that ties a master bet type and a slave bet type to a sport,
 * with a nullable status and four audit fields. Each scalar setter reports the change before and
 * after storing the value, so the object context's change tracker sees every write. The three
 * navigation properties keep no fields of their own. They read and write through the
 * RelationshipManager, keyed by relationship name and role name. The factory fills only the
 * non-nullable scalars and leaves the relationships for the caller to set.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    #region Entities
    
    /// <summary>
    /// EdmEntityType binds the class to the "BetCompatibility" entity in the "Model" namespace.
    /// DataContract with IsReference=true keeps object identity during serialization, so a BetType
    /// or Sport reached along several paths is written once, not duplicated.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="BetCompatibility")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class BetCompatibility : EntityObject, ITrackable
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new BetCompatibility object.
        /// </summary>
        /// <param name="id">Initial value of the Id property.</param>
        /// <param name="creationDate">Initial value of the CreationDate property.</param>
        /// <param name="createdBy">Initial value of the CreatedBy property.</param>
        /// <param name="modifiedDate">Initial value of the ModifiedDate property.</param>
        /// <param name="modifiedBy">Initial value of the ModifiedBy property.</param>
        public static BetCompatibility CreateBetCompatibility(global::System.Int32 id, global::System.DateTime creationDate, global::System.String createdBy, global::System.DateTime modifiedDate, global::System.String modifiedBy)
        {
            // Values go through the public setters, so the change notifications and null checks
            // apply here too. A null createdBy or modifiedBy therefore fails at construction.
            // Status stays null, and no MasterBetType, SlaveBetType or Sport is attached.
            BetCompatibility betCompatibility = new BetCompatibility();
            betCompatibility.Id = id;
            betCompatibility.CreationDate = creationDate;
            betCompatibility.CreatedBy = createdBy;
            betCompatibility.ModifiedDate = modifiedDate;
            betCompatibility.ModifiedBy = modifiedBy;
            return betCompatibility;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes Id the key the object context uses to identify this row.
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
                // The Changing call must come before the field is assigned, so the tracker can
                // capture the original value. Reordering it would record the new value as the
                // original.
                ReportPropertyChanging("Id");
                // For a non-nullable Int32, SetValidValue hands the value back unchanged.
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }
        private global::System.Int32 _Id;
    
        /// <summary>
        /// Status is the only scalar without IsNullable=false, so null is a valid stored value;
        /// otherwise it holds 0 to 255.
        /// </summary>
        [EdmScalarPropertyAttribute()]
        [DataMemberAttribute()]
        public Nullable<global::System.Byte> Status
        {
            get
            {
                return _Status;
            }
            set
            {
                ReportPropertyChanging("Status");
                // The nullable overload of SetValidValue accepts null and returns it as given.
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }
        private Nullable<global::System.Byte> _Status;
    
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
                ReportPropertyChanging("CreationDate");
                // The DateTime is stored as given; its Kind is not adjusted here.
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }
        private global::System.DateTime _CreationDate;
    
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
                ReportPropertyChanging("CreatedBy");
                // Passing false as isNullable makes SetValidValue throw a ConstraintException when
                // the value is null. Empty strings still pass.
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }
        private global::System.String _CreatedBy;
    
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
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }
        private global::System.DateTime _ModifiedDate;
    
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
                ReportPropertyChanging("ModifiedBy");
                // Same null rule as CreatedBy: ModifiedBy cannot be cleared to null once the
                // entity exists.
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModifiedBy");
            }
        }
        private global::System.String _ModifiedBy;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// XmlIgnore and SoapIgnore stop the XML and SOAP serializers from following this
        /// reference, while DataMember lets the data-contract serializer include it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanCompatibilityBets_BetTypesIdMaster", "BetType")]
        public BetType MasterBetType
        {
            get
            {
                // Returns whatever BetType the reference currently holds, or null when none is
                // attached or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdMaster", "BetType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdMaster", "BetType").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can use its Load method or its EntityKey
        /// instead of the related object. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> MasterBetTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdMaster", "BetType");
            }
            set
            {
                // Assigning null is silently ignored, so the existing reference stays in place. A
                // non-null value is handed to InitializeRelatedReference, which attaches a
                // reference built elsewhere, for example during deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdMaster", "BetType", value);
                }
            }
        }
    
        /// <summary>
        /// Uses a different relationship name from MasterBetType, so the master and slave ends are
        /// tracked independently. The two are not checked against each other here, so both may
        /// point to the same BetType.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanCompatibilityBets_BetTypesIdSlave", "BetType")]
        public BetType SlaveBetType
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdSlave", "BetType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdSlave", "BetType").Value = value;
            }
        }
        /// <summary>
        /// Follows the same pattern as MasterBetTypeReference, but on the slave relationship.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<BetType> SlaveBetTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdSlave", "BetType");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<BetType>("Model.FKBanCompatibilityBets_BetTypesIdSlave", "BetType", value);
                }
            }
        }
    
        /// <summary>
        /// Links the pair of bet types to a single Sport through its own relationship, which is
        /// resolved the same way as the bet-type references.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanCompatibilityBets_SportsId", "Sport")]
        public Sport Sport
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanCompatibilityBets_SportsId", "Sport").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanCompatibilityBets_SportsId", "Sport").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Sport> SportReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanCompatibilityBets_SportsId", "Sport");
            }
            set
            {
                // As with the other reference setters, null leaves the current Sport reference
                // untouched, so a null value cannot detach the sport this way.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Sport>("Model.FKBanCompatibilityBets_SportsId", "Sport", value);
                }
            }
        }

        #endregion
    }

    #endregion
    
}
