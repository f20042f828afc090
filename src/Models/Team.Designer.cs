namespace Gambling.Models
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using BrineRia.Model.Tracking;

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="Model", Name="Team")]
    public partial class Team : EntityObject, ITrackable
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int Id
        {
            get { return _Id; }
            set { ReportPropertyChanging("Id"); _Id = StructuralObject.SetValidValue(value); ReportPropertyChanged("Id"); }
        }
        private int _Id;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string Name
        {
            get { return _Name; }
            set { ReportPropertyChanging("Name"); _Name = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("Name"); }
        }
        private string _Name;

        [EdmScalarPropertyAttribute(IsNullable=true)]
        [DataMemberAttribute()]
        public string LogoURL
        {
            get { return _LogoURL; }
            set { ReportPropertyChanging("LogoURL"); _LogoURL = StructuralObject.SetValidValue(value, true); ReportPropertyChanged("LogoURL"); }
        }
        private string _LogoURL;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public byte Status
        {
            get { return _Status; }
            set { ReportPropertyChanging("Status"); _Status = StructuralObject.SetValidValue(value); ReportPropertyChanged("Status"); }
        }
        private byte _Status;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set { ReportPropertyChanging("CreationDate"); _CreationDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("CreationDate"); }
        }
        private DateTime _CreationDate;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set { ReportPropertyChanging("CreatedBy"); _CreatedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("CreatedBy"); }
        }
        private string _CreatedBy;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set { ReportPropertyChanging("ModifiedDate"); _ModifiedDate = StructuralObject.SetValidValue(value); ReportPropertyChanged("ModifiedDate"); }
        }
        private DateTime _ModifiedDate;

        [EdmScalarPropertyAttribute(IsNullable=false)]
        [DataMemberAttribute()]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set { ReportPropertyChanging("ModifiedBy"); _ModifiedBy = StructuralObject.SetValidValue(value, false); ReportPropertyChanged("ModifiedBy"); }
        }
        private string _ModifiedBy;

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTeams_SportsId", "Sport")]
        public Sport Sport
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanTeams_SportsId", "Sport").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanTeams_SportsId", "Sport").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Sport> SportReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanTeams_SportsId", "Sport"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Sport>("Model.FKBanTeams_SportsId", "Sport", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTeams_Divisionid", "Division")]
        public Division Division
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanTeams_Divisionid", "Division").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanTeams_Divisionid", "Division").Value = value; }
        }

        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<Division> DivisionReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Division>("Model.FKBanTeams_Divisionid", "Division"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Division>("Model.FKBanTeams_Divisionid", "Division", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "BanPlayerTeam", "Player")]
        public EntityCollection<Player> Players
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Player>("Model.BanPlayerTeam", "Player"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Player>("Model.BanPlayerTeam", "Player", value); } }
        }

        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("Model", "FKBanTeamsAlias_TeamsId", "TeamAlias")]
        public EntityCollection<TeamAlias> TeamAliases
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<TeamAlias>("Model.FKBanTeamsAlias_TeamsId", "TeamAlias"); }
            set { if ((value != null)) { ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<TeamAlias>("Model.FKBanTeamsAlias_TeamsId", "TeamAlias", value); } }
        }
    }
}
