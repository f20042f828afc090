using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using BrineRia.Model.Tracking;

namespace Gambling.Models
{
    [Serializable]
    [EdmEntityType(NamespaceName = "Model", Name = "Division")]
    [DataContract(IsReference = true)]
    public partial class Division : EntityObject, ITrackable
    {
        private string _Name;
        private byte _MonthStartSeason;
        private byte _MonthEndSeason;
        private byte _TopScore;
        private byte _MinimumScore;
        private string _LogoURL;
        private byte _Status;
        private int _Id;
        private DateTime _CreationDate;
        private string _CreatedBy;
        private DateTime _ModifiedDate;
        private string _ModifiedBy;
        private string _ShortName;
        private double _MinBoughtPoints;
        private double _MaxBoughtPoints;
        private short _DefaultPicking;

        public static Division CreateDivision(string name, byte monthStartSeason, byte monthEndSeason, byte topScore, byte minimumScore, byte status, int id, DateTime creationDate, string createdBy, DateTime modifiedDate, string modifiedBy, string shortName, double minBoughtPoints, double maxBoughtPoints, short defaultPicking)
        {
            return new Division
            {
                Name = name,
                MonthStartSeason = monthStartSeason,
                MonthEndSeason = monthEndSeason,
                TopScore = topScore,
                MinimumScore = minimumScore,
                Status = status,
                Id = id,
                CreationDate = creationDate,
                CreatedBy = createdBy,
                ModifiedDate = modifiedDate,
                ModifiedBy = modifiedBy,
                ShortName = shortName,
                MinBoughtPoints = minBoughtPoints,
                MaxBoughtPoints = maxBoughtPoints,
                DefaultPicking = defaultPicking
            };
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public byte MonthStartSeason
        {
            get { return _MonthStartSeason; }
            set
            {
                ReportPropertyChanging("MonthStartSeason");
                _MonthStartSeason = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthStartSeason");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public byte MonthEndSeason
        {
            get { return _MonthEndSeason; }
            set
            {
                ReportPropertyChanging("MonthEndSeason");
                _MonthEndSeason = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MonthEndSeason");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public byte TopScore
        {
            get { return _TopScore; }
            set
            {
                ReportPropertyChanging("TopScore");
                _TopScore = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("TopScore");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public byte MinimumScore
        {
            get { return _MinimumScore; }
            set
            {
                ReportPropertyChanging("MinimumScore");
                _MinimumScore = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinimumScore");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        public string LogoURL
        {
            get { return _LogoURL; }
            set
            {
                ReportPropertyChanging("LogoURL");
                _LogoURL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LogoURL");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public byte Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int Id
        {
            get { return _Id; }
            set
            {
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime CreationDate
        {
            get { return _CreationDate; }
            set
            {
                ReportPropertyChanging("CreationDate");
                _CreationDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("CreationDate");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string CreatedBy
        {
            get { return _CreatedBy; }
            set
            {
                ReportPropertyChanging("CreatedBy");
                _CreatedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("CreatedBy");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public DateTime ModifiedDate
        {
            get { return _ModifiedDate; }
            set
            {
                ReportPropertyChanging("ModifiedDate");
                _ModifiedDate = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ModifiedDate");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string ModifiedBy
        {
            get { return _ModifiedBy; }
            set
            {
                ReportPropertyChanging("ModifiedBy");
                _ModifiedBy = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ModifiedBy");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string ShortName
        {
            get { return _ShortName; }
            set
            {
                ReportPropertyChanging("ShortName");
                _ShortName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("ShortName");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public double MinBoughtPoints
        {
            get { return _MinBoughtPoints; }
            set
            {
                ReportPropertyChanging("MinBoughtPoints");
                _MinBoughtPoints = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MinBoughtPoints");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public double MaxBoughtPoints
        {
            get { return _MaxBoughtPoints; }
            set
            {
                ReportPropertyChanging("MaxBoughtPoints");
                _MaxBoughtPoints = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("MaxBoughtPoints");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public short DefaultPicking
        {
            get { return _DefaultPicking; }
            set
            {
                ReportPropertyChanging("DefaultPicking");
                _DefaultPicking = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DefaultPicking");
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanBetTemplates_DivisionId", "BetTemplate")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<BetTemplate> BetTemplates
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BetTemplate>("Model.FKBanBetTemplates_DivisionId", "BetTemplate");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BetTemplate>("Model.FKBanBetTemplates_DivisionId", "BetTemplate", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanDivision_SportsId", "Sport")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public Sport Sport
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanDivision_SportsId", "Sport").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanDivision_SportsId", "Sport").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<Sport> SportReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Sport>("Model.FKBanDivision_SportsId", "Sport");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Sport>("Model.FKBanDivision_SportsId", "Sport", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanSportsNomials_DivisionId", "SportNomial")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<SportNomial> SportNomials
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SportNomial>("Model.FKBanSportsNomials_DivisionId", "SportNomial");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SportNomial>("Model.FKBanSportsNomials_DivisionId", "SportNomial", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTeams_Divisionid", "Team")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<Team> Teams
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Team>("Model.FKBanTeams_Divisionid", "Team");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Team>("Model.FKBanTeams_Divisionid", "Team", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "BanBoughtPointsGames_DivisionId", "BanBoughtPointsGames")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<BoughtPointGame> BoughtPointsGames
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BoughtPointGame>("Model.BanBoughtPointsGames_DivisionId", "BanBoughtPointsGames");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BoughtPointGame>("Model.BanBoughtPointsGames_DivisionId", "BanBoughtPointsGames", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanBoughtPoints_DivisionId", "BanBoughtPointsTotals")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<BoughtPointTotal> BoughtPointsTotals
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<BoughtPointTotal>("Model.FKBanBoughtPoints_DivisionId", "BanBoughtPointsTotals");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<BoughtPointTotal>("Model.FKBanBoughtPoints_DivisionId", "BanBoughtPointsTotals", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "BanSetupTeasers_DivisionId", "SetupTeaser")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<SetupTeaser> SetupTeasers
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<SetupTeaser>("Model.BanSetupTeasers_DivisionId", "SetupTeaser");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<SetupTeaser>("Model.BanSetupTeasers_DivisionId", "SetupTeaser", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanDefineGamePoints_DivisionId", "DefinedGamePoint")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<DefinedGamePoint> DefinedGamePoints
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DefinedGamePoint>("Model.FKBanDefineGamePoints_DivisionId", "DefinedGamePoint");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DefinedGamePoint>("Model.FKBanDefineGamePoints_DivisionId", "DefinedGamePoint", value);
                }
            }
        }
    }
}
