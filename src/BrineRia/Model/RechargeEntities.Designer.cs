// Entity classes and ObjectContext of the RechargeEntities EF4 model (metadata: res://*/Recharge.csdl|ssdl|msl).
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrineRia.Model.Tracking;

[assembly: EdmSchemaAttribute()]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_Recharges_RechargeProducts", "RechargeProduct", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeProduct), "Recharge", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.Recharge), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeAccounts_RechargeProducts", "RechargeProduct", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeProduct), "RechargeAccount", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeAccount), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeProduct), "RechargeCommissionProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeCommissionProfileDetail), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeCommissionProfile), "RechargeCommissionProfileDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeCommissionProfileDetail), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeCommissionProfile), "RechargeBanUserCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeBanUserCommissionProfile), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeCommissionProfile), "RechargeBanTerminalCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeBanTerminalCommissionProfile), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeCommissionProfile), "RechargeBanSportBookCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeBanSportBookCommissionProfile), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeCommissionProfile), "RechargeBanStoringCenterCommissionProfile", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeBanStoringCenterCommissionProfile), true)]
[assembly: EdmRelationshipAttribute("RechargeModel", "FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup", System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(BrineRia.Model.RechargeBanSportBookGroup), "RechargeBanSportBookGroupDetail", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.RechargeBanSportBookGroupDetail), true)]

namespace BrineRia.Model
{
    /// <summary>
    /// The RechargeEntities object context; the default constructor reads the connection string named "RechargeEntities".
    /// </summary>
    public partial class RechargeEntities : ObjectContext
    {
        public RechargeEntities() : base("name=RechargeEntities", "RechargeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public RechargeEntities(string connectionString) : base(connectionString, "RechargeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public RechargeEntities(EntityConnection connection) : base(connection, "RechargeEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public ObjectSet<RechargeProduct> RechargeProducts
        {
            get { return _RechargeProducts ?? (_RechargeProducts = base.CreateObjectSet<RechargeProduct>("RechargeProducts")); }
        }
        private ObjectSet<RechargeProduct> _RechargeProducts;

        public ObjectSet<Recharge> Recharges
        {
            get { return _Recharges ?? (_Recharges = base.CreateObjectSet<Recharge>("Recharges")); }
        }
        private ObjectSet<Recharge> _Recharges;

        public ObjectSet<RechargeAccount> RechargeAccounts
        {
            get { return _RechargeAccounts ?? (_RechargeAccounts = base.CreateObjectSet<RechargeAccount>("RechargeAccounts")); }
        }
        private ObjectSet<RechargeAccount> _RechargeAccounts;

        public ObjectSet<RechargeCommissionProfile> RechargeCommissionProfiles
        {
            get { return _RechargeCommissionProfiles ?? (_RechargeCommissionProfiles = base.CreateObjectSet<RechargeCommissionProfile>("RechargeCommissionProfiles")); }
        }
        private ObjectSet<RechargeCommissionProfile> _RechargeCommissionProfiles;

        public ObjectSet<RechargeCommissionProfileDetail> RechargeCommissionProfileDetails
        {
            get { return _RechargeCommissionProfileDetails ?? (_RechargeCommissionProfileDetails = base.CreateObjectSet<RechargeCommissionProfileDetail>("RechargeCommissionProfileDetails")); }
        }
        private ObjectSet<RechargeCommissionProfileDetail> _RechargeCommissionProfileDetails;

        public ObjectSet<RechargeBanUserCommissionProfile> RechargeBanUserCommissionProfiles
        {
            get { return _RechargeBanUserCommissionProfiles ?? (_RechargeBanUserCommissionProfiles = base.CreateObjectSet<RechargeBanUserCommissionProfile>("RechargeBanUserCommissionProfiles")); }
        }
        private ObjectSet<RechargeBanUserCommissionProfile> _RechargeBanUserCommissionProfiles;

        public ObjectSet<RechargeBanTerminalCommissionProfile> RechargeBanTerminalCommissionProfiles
        {
            get { return _RechargeBanTerminalCommissionProfiles ?? (_RechargeBanTerminalCommissionProfiles = base.CreateObjectSet<RechargeBanTerminalCommissionProfile>("RechargeBanTerminalCommissionProfiles")); }
        }
        private ObjectSet<RechargeBanTerminalCommissionProfile> _RechargeBanTerminalCommissionProfiles;

        public ObjectSet<RechargeBanSportBookCommissionProfile> RechargeBanSportBookCommissionProfiles
        {
            get { return _RechargeBanSportBookCommissionProfiles ?? (_RechargeBanSportBookCommissionProfiles = base.CreateObjectSet<RechargeBanSportBookCommissionProfile>("RechargeBanSportBookCommissionProfiles")); }
        }
        private ObjectSet<RechargeBanSportBookCommissionProfile> _RechargeBanSportBookCommissionProfiles;

        public ObjectSet<RechargeBanStoringCenterCommissionProfile> RechargeBanStoringCenterCommissionProfiles
        {
            get { return _RechargeBanStoringCenterCommissionProfiles ?? (_RechargeBanStoringCenterCommissionProfiles = base.CreateObjectSet<RechargeBanStoringCenterCommissionProfile>("RechargeBanStoringCenterCommissionProfiles")); }
        }
        private ObjectSet<RechargeBanStoringCenterCommissionProfile> _RechargeBanStoringCenterCommissionProfiles;

        public ObjectSet<RechargeBanSportBookGroup> RechargeBanSportBookGroups
        {
            get { return _RechargeBanSportBookGroups ?? (_RechargeBanSportBookGroups = base.CreateObjectSet<RechargeBanSportBookGroup>("RechargeBanSportBookGroups")); }
        }
        private ObjectSet<RechargeBanSportBookGroup> _RechargeBanSportBookGroups;

        public ObjectSet<RechargeBanSportBookGroupDetail> RechargeBanSportBookGroupDetails
        {
            get { return _RechargeBanSportBookGroupDetails ?? (_RechargeBanSportBookGroupDetails = base.CreateObjectSet<RechargeBanSportBookGroupDetail>("RechargeBanSportBookGroupDetails")); }
        }
        private ObjectSet<RechargeBanSportBookGroupDetail> _RechargeBanSportBookGroupDetails;

        public void AddToRechargeProducts(RechargeProduct rechargeProduct)
        {
            base.AddObject("RechargeProducts", rechargeProduct);
        }

        public void AddToRecharges(Recharge recharge)
        {
            base.AddObject("Recharges", recharge);
        }

        public void AddToRechargeAccounts(RechargeAccount rechargeAccount)
        {
            base.AddObject("RechargeAccounts", rechargeAccount);
        }

        public void AddToRechargeCommissionProfiles(RechargeCommissionProfile rechargeCommissionProfile)
        {
            base.AddObject("RechargeCommissionProfiles", rechargeCommissionProfile);
        }

        public void AddToRechargeCommissionProfileDetails(RechargeCommissionProfileDetail rechargeCommissionProfileDetail)
        {
            base.AddObject("RechargeCommissionProfileDetails", rechargeCommissionProfileDetail);
        }

        public void AddToRechargeBanUserCommissionProfiles(RechargeBanUserCommissionProfile rechargeBanUserCommissionProfile)
        {
            base.AddObject("RechargeBanUserCommissionProfiles", rechargeBanUserCommissionProfile);
        }

        public void AddToRechargeBanTerminalCommissionProfiles(RechargeBanTerminalCommissionProfile rechargeBanTerminalCommissionProfile)
        {
            base.AddObject("RechargeBanTerminalCommissionProfiles", rechargeBanTerminalCommissionProfile);
        }

        public void AddToRechargeBanSportBookCommissionProfiles(RechargeBanSportBookCommissionProfile rechargeBanSportBookCommissionProfile)
        {
            base.AddObject("RechargeBanSportBookCommissionProfiles", rechargeBanSportBookCommissionProfile);
        }

        public void AddToRechargeBanStoringCenterCommissionProfiles(RechargeBanStoringCenterCommissionProfile rechargeBanStoringCenterCommissionProfile)
        {
            base.AddObject("RechargeBanStoringCenterCommissionProfiles", rechargeBanStoringCenterCommissionProfile);
        }

        public void AddToRechargeBanSportBookGroups(RechargeBanSportBookGroup rechargeBanSportBookGroup)
        {
            base.AddObject("RechargeBanSportBookGroups", rechargeBanSportBookGroup);
        }

        public void AddToRechargeBanSportBookGroupDetails(RechargeBanSportBookGroupDetail rechargeBanSportBookGroupDetail)
        {
            base.AddObject("RechargeBanSportBookGroupDetails", rechargeBanSportBookGroupDetail);
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeProduct")]
    public partial class RechargeProduct : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public byte ProductId { get { return _ProductId; } set { if (_ProductId != value) { ReportPropertyChanging("ProductId"); _ProductId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ProductId"); } } }
        private byte _ProductId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="Recharge")]
    public partial class Recharge : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string PhoneNumber { get { return _PhoneNumber; } set { ReportPropertyChanging("PhoneNumber"); _PhoneNumber = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("PhoneNumber"); } }
        private string _PhoneNumber;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte ProductId { get { return _ProductId; } set { ReportPropertyChanging("ProductId"); _ProductId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ProductId"); } }
        private byte _ProductId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal RechargeAmount { get { return _RechargeAmount; } set { ReportPropertyChanging("RechargeAmount"); _RechargeAmount = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeAmount"); } }
        private decimal _RechargeAmount;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime Date { get { return _Date; } set { ReportPropertyChanging("Date"); _Date = StructuralObject.SetValidValue(value); ReportPropertyChanged("Date"); } }
        private DateTime _Date;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public TimeSpan Time { get { return _Time; } set { ReportPropertyChanging("Time"); _Time = StructuralObject.SetValidValue(value); ReportPropertyChanged("Time"); } }
        private TimeSpan _Time;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int TerminalId { get { return _TerminalId; } set { ReportPropertyChanging("TerminalId"); _TerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("TerminalId"); } }
        private int _TerminalId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public int? RechargeAccountId { get { return _RechargeAccountId; } set { ReportPropertyChanging("RechargeAccountId"); _RechargeAccountId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeAccountId"); } }
        private int? _RechargeAccountId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_Recharges_RechargeProducts", "RechargeProduct")]
        public RechargeProduct RechargeProduct
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_Recharges_RechargeProducts", "RechargeProduct").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_Recharges_RechargeProducts", "RechargeProduct").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeProduct> RechargeProductReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_Recharges_RechargeProducts", "RechargeProduct"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeProduct>("RechargeModel.FK_Recharges_RechargeProducts", "RechargeProduct", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeAccount")]
    public partial class RechargeAccount : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int RechargeAccountId { get { return _RechargeAccountId; } set { if (_RechargeAccountId != value) { ReportPropertyChanging("RechargeAccountId"); _RechargeAccountId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeAccountId"); } } }
        private int _RechargeAccountId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string AccountType { get { return _AccountType; } set { ReportPropertyChanging("AccountType"); _AccountType = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("AccountType"); } }
        private string _AccountType;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int AccountId { get { return _AccountId; } set { ReportPropertyChanging("AccountId"); _AccountId = StructuralObject.SetValidValue(value); ReportPropertyChanged("AccountId"); } }
        private int _AccountId;
        [EdmScalarPropertyAttribute(IsNullable=true), DataMemberAttribute()]
        public string AccountName { get { return _AccountName; } set { ReportPropertyChanging("AccountName"); _AccountName = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("AccountName"); } }
        private string _AccountName;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte ProductId { get { return _ProductId; } set { ReportPropertyChanging("ProductId"); _ProductId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ProductId"); } }
        private byte _ProductId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public decimal Balance { get { return _Balance; } set { ReportPropertyChanging("Balance"); _Balance = StructuralObject.SetValidValue(value); ReportPropertyChanged("Balance"); } }
        private decimal _Balance;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime LastUpdate { get { return _LastUpdate; } set { ReportPropertyChanging("LastUpdate"); _LastUpdate = StructuralObject.SetValidValue(value); ReportPropertyChanged("LastUpdate"); } }
        private DateTime _LastUpdate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeAccounts_RechargeProducts", "RechargeProduct")]
        public RechargeProduct RechargeProduct
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeAccounts_RechargeProducts", "RechargeProduct").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeAccounts_RechargeProducts", "RechargeProduct").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeProduct> RechargeProductReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeAccounts_RechargeProducts", "RechargeProduct"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeAccounts_RechargeProducts", "RechargeProduct", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeCommissionProfile")]
    public partial class RechargeCommissionProfile : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Profile { get { return _Profile; } set { ReportPropertyChanging("Profile"); _Profile = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Profile"); } }
        private string _Profile;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfileDetail")]
        public EntityCollection<RechargeCommissionProfileDetail> RechargeCommissionProfileDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeCommissionProfileDetail>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfileDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeCommissionProfileDetail>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfileDetail", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeBanUserCommissionProfile")]
        public EntityCollection<RechargeBanUserCommissionProfile> RechargeBanUserCommissionProfiles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeBanUserCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeBanUserCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeBanUserCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeBanUserCommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeBanTerminalCommissionProfile")]
        public EntityCollection<RechargeBanTerminalCommissionProfile> RechargeBanTerminalCommissionProfiles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeBanTerminalCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeBanTerminalCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeBanTerminalCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeBanTerminalCommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeBanSportBookCommissionProfile")]
        public EntityCollection<RechargeBanSportBookCommissionProfile> RechargeBanSportBookCommissionProfiles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeBanSportBookCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeBanSportBookCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeBanSportBookCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeBanSportBookCommissionProfile", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeBanStoringCenterCommissionProfile")]
        public EntityCollection<RechargeBanStoringCenterCommissionProfile> RechargeBanStoringCenterCommissionProfiles
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeBanStoringCenterCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeBanStoringCenterCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeBanStoringCenterCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeBanStoringCenterCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeCommissionProfileDetail")]
    public partial class RechargeCommissionProfileDetail : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeCommissionProfileId { get { return _RechargeCommissionProfileId; } set { ReportPropertyChanging("RechargeCommissionProfileId"); _RechargeCommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeCommissionProfileId"); } }
        private int _RechargeCommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte ProductId { get { return _ProductId; } set { ReportPropertyChanging("ProductId"); _ProductId = StructuralObject.SetValidValue(value); ReportPropertyChanged("ProductId"); } }
        private byte _ProductId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double CommisUser { get { return _CommisUser; } set { ReportPropertyChanging("CommisUser"); _CommisUser = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisUser"); } }
        private double _CommisUser;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double CommisTerminal { get { return _CommisTerminal; } set { ReportPropertyChanging("CommisTerminal"); _CommisTerminal = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisTerminal"); } }
        private double _CommisTerminal;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double CommisSportBook { get { return _CommisSportBook; } set { ReportPropertyChanging("CommisSportBook"); _CommisSportBook = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisSportBook"); } }
        private double _CommisSportBook;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double CommisStoringCenter { get { return _CommisStoringCenter; } set { ReportPropertyChanging("CommisStoringCenter"); _CommisStoringCenter = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisStoringCenter"); } }
        private double _CommisStoringCenter;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public double CommisUserOverUtility { get { return _CommisUserOverUtility; } set { ReportPropertyChanging("CommisUserOverUtility"); _CommisUserOverUtility = StructuralObject.SetValidValue(value); ReportPropertyChanged("CommisUserOverUtility"); } }
        private double _CommisUserOverUtility;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct")]
        public RechargeProduct RechargeProduct
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeProduct> RechargeProductReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeProduct>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeProducts", "RechargeProduct", value); }
        }

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile")]
        public RechargeCommissionProfile RechargeCommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeCommissionProfile> RechargeCommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeCommissionProfileDetails_RechargeCommissionProfiles", "RechargeCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanUserCommissionProfile")]
    public partial class RechargeBanUserCommissionProfile : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeCommissionProfileId { get { return _RechargeCommissionProfileId; } set { ReportPropertyChanging("RechargeCommissionProfileId"); _RechargeCommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeCommissionProfileId"); } }
        private int _RechargeCommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BanUserId { get { return _BanUserId; } set { ReportPropertyChanging("BanUserId"); _BanUserId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BanUserId"); } }
        private int _BanUserId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile")]
        public RechargeCommissionProfile RechargeCommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeCommissionProfile> RechargeCommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanUserCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanTerminalCommissionProfile")]
    public partial class RechargeBanTerminalCommissionProfile : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeCommissionProfileId { get { return _RechargeCommissionProfileId; } set { ReportPropertyChanging("RechargeCommissionProfileId"); _RechargeCommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeCommissionProfileId"); } }
        private int _RechargeCommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BanTerminalId { get { return _BanTerminalId; } set { ReportPropertyChanging("BanTerminalId"); _BanTerminalId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BanTerminalId"); } }
        private int _BanTerminalId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile")]
        public RechargeCommissionProfile RechargeCommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeCommissionProfile> RechargeCommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanTerminalCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanSportBookCommissionProfile")]
    public partial class RechargeBanSportBookCommissionProfile : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeCommissionProfileId { get { return _RechargeCommissionProfileId; } set { ReportPropertyChanging("RechargeCommissionProfileId"); _RechargeCommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeCommissionProfileId"); } }
        private int _RechargeCommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BanSportBookId { get { return _BanSportBookId; } set { ReportPropertyChanging("BanSportBookId"); _BanSportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BanSportBookId"); } }
        private int _BanSportBookId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile")]
        public RechargeCommissionProfile RechargeCommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeCommissionProfile> RechargeCommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanSportBookCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanStoringCenterCommissionProfile")]
    public partial class RechargeBanStoringCenterCommissionProfile : EntityObject
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeCommissionProfileId { get { return _RechargeCommissionProfileId; } set { ReportPropertyChanging("RechargeCommissionProfileId"); _RechargeCommissionProfileId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeCommissionProfileId"); } }
        private int _RechargeCommissionProfileId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BanStoringCenterId { get { return _BanStoringCenterId; } set { ReportPropertyChanging("BanStoringCenterId"); _BanStoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BanStoringCenterId"); } }
        private int _BanStoringCenterId;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile")]
        public RechargeCommissionProfile RechargeCommissionProfile
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeCommissionProfile> RechargeCommissionProfileReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeCommissionProfile>("RechargeModel.FK_RechargeBanStoringCenterCommissionProfiles_RechargeCommissionProfiles", "RechargeCommissionProfile", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanSportBookGroup")]
    public partial class RechargeBanSportBookGroup : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string Name { get { return _Name; } set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); } }
        private string _Name;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int StoringCenterId { get { return _StoringCenterId; } set { ReportPropertyChanging("StoringCenterId"); _StoringCenterId = StructuralObject.SetValidValue(value); ReportPropertyChanged("StoringCenterId"); } }
        private int _StoringCenterId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public byte Status { get { return _Status; } set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); } }
        private byte _Status;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroupDetail")]
        public EntityCollection<RechargeBanSportBookGroupDetail> RechargeBanSportBookGroupDetails
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<RechargeBanSportBookGroupDetail>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroupDetail"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<RechargeBanSportBookGroupDetail>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroupDetail", value); }
        }
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RechargeModel", Name="RechargeBanSportBookGroupDetail")]
    public partial class RechargeBanSportBookGroupDetail : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false), DataMemberAttribute()]
        public int Id { get { return _Id; } set { if (_Id != value) { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); } } }
        private int _Id;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int RechargeBanSportBookGroupId { get { return _RechargeBanSportBookGroupId; } set { ReportPropertyChanging("RechargeBanSportBookGroupId"); _RechargeBanSportBookGroupId = StructuralObject.SetValidValue(value); ReportPropertyChanged("RechargeBanSportBookGroupId"); } }
        private int _RechargeBanSportBookGroupId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public int BanSportBookId { get { return _BanSportBookId; } set { ReportPropertyChanging("BanSportBookId"); _BanSportBookId = StructuralObject.SetValidValue(value); ReportPropertyChanged("BanSportBookId"); } }
        private int _BanSportBookId;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime CreationDate { get { return _CreationDate; } set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); } }
        private DateTime _CreationDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string CreatedBy { get { return _CreatedBy; } set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); } }
        private string _CreatedBy;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public DateTime ModifiedDate { get { return _ModifiedDate; } set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); } }
        private DateTime _ModifiedDate;
        [EdmScalarPropertyAttribute(IsNullable=false), DataMemberAttribute()]
        public string ModifiedBy { get { return _ModifiedBy; } set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); } }
        private string _ModifiedBy;

        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("RechargeModel", "FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup")]
        public RechargeBanSportBookGroup RechargeBanSportBookGroup
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeBanSportBookGroup>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeBanSportBookGroup>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup").Value = value; }
        }

        [BrowsableAttribute(false), DataMemberAttribute()]
        public EntityReference<RechargeBanSportBookGroup> RechargeBanSportBookGroupReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<RechargeBanSportBookGroup>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup"); }
            set { if ((value != null)) ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<RechargeBanSportBookGroup>("RechargeModel.FK_RechargeBanSportBookGroupDetails_RechargeBanSportBookGroups", "RechargeBanSportBookGroup", value); }
        }
    }
}
