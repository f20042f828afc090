/*
 * Player is an Entity Framework entity mapped to the Player type of the Model namespace. Each
 * scalar property wraps a private field, and its setter reports the change before and after
 * storing the value, so an attached ObjectContext can track it. The navigation properties hold no
 * data of their own; they get or initialize related collections and references through the
 * entity's RelationshipManager, by relationship name. CreatePlayer fills the required scalars, and
 * PlayerMetadata supplies validation rules that MetadataTypeAttribute matches to Player's
 * properties by name.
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
    /// <summary>
    /// DataContract with IsReference = true preserves object identity, so a player reached twice
    /// through its relationships is written once and referenced after that. The navigation
    /// properties are also XmlIgnore and SoapIgnore, which leaves them to DataContract
    /// serialization only.
    /// </summary>
    [Serializable]
    [MetadataTypeAttribute(typeof(PlayerMetadata))]
    [EdmEntityType(NamespaceName = "Model", Name = "Player")]
    [DataContract(IsReference = true)]
    public class Player : EntityObject, ITrackable
    {
        /// <summary>
        /// The nullable backing fields, _Status and _Code, match the properties the model marks as
        /// nullable.
        /// </summary>
        private int _Id;
        private string _Name;
        private string _DisplayName;
        private string _PrintName;
        private string _LogoURL;
        private byte? _Status;
        private DateTime _CreationDate;
        private string _CreatedBy;
        private DateTime _ModifiedDate;
        private string _ModifiedBy;
        private int? _Code;

        /// <summary>
        /// Sets only the non-nullable scalars, taking Id as given. LogoURL, Status, Code and
        /// PlayerType stay null, so a player built this way has no status until one is assigned,
        /// although PlayerMetadata requires one for validation.
        /// </summary>
        public static Player CreatePlayer(int id, string name, string displayName, string printName, DateTime creationDate, string createdBy, DateTime modifiedDate, string modifiedBy)
        {
            return new Player
            {
                Id = id,
                Name = name,
                DisplayName = displayName,
                PrintName = printName,
                CreationDate = creationDate,
                CreatedBy = createdBy,
                ModifiedDate = modifiedDate,
                ModifiedBy = modifiedBy
            };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int Id
        {
            get { return _Id; }
            set
            {
                // The Changing and Changed calls bracket the assignment so change tracking can see
                // the old and new value. Writing _Id directly would skip both notifications.
                ReportPropertyChanging("Id");
                _Id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Id");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            set
            {
                ReportPropertyChanging("Name");
                // Passing false marks the value as non-nullable, so SetValidValue rejects null
                // with an exception instead of storing it. DisplayName, PrintName, CreatedBy and
                // ModifiedBy do the same.
                _Name = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string DisplayName
        {
            get { return _DisplayName; }
            set
            {
                ReportPropertyChanging("DisplayName");
                _DisplayName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("DisplayName");
            }
        }

        [EdmScalarProperty(IsNullable = false)]
        [DataMember]
        public string PrintName
        {
            get { return _PrintName; }
            set
            {
                ReportPropertyChanging("PrintName");
                _PrintName = StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("PrintName");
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
                // Passing true allows null, so a player may have no logo.
                _LogoURL = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("LogoURL");
            }
        }

        [EdmScalarProperty]
        [DataMember]
        public byte? Status
        {
            get { return _Status; }
            set
            {
                ReportPropertyChanging("Status");
                // Null is accepted here; Constants.PlayerStatus names 0 Deleted and 1 Active.
                _Status = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Status");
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

        [EdmScalarProperty]
        [DataMember]
        public int? Code
        {
            get { return _Code; }
            set
            {
                ReportPropertyChanging("Code");
                // Stores any int or null. The setter checks no range, even though Constants
                // defines PlayerCodeFloorLimit 6001 and PlayerCodeTopLimit 9999.
                _Code = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Code");
            }
        }

        /// <summary>
        /// Players link to GamePlayer rows through two separate relationships, the ..._PlayersIdA
        /// one here and ..._PlayersIdB below. A GamePlayer shows up in this collection or in
        /// GamePlayersAsForeign depending on which link points at the player.
        /// </summary>
        [EdmRelationshipNavigationProperty("Model", "FKBanGamePlayers_PlayersIdA", "GamePlayer")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<GamePlayer> GamePlayersAsLocal
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_PlayersIdA", "GamePlayer");
            }
            set
            {
                // The relationship is initialized only when a collection is given, so assigning
                // null is ignored rather than clearing anything.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_PlayersIdA", "GamePlayer", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanGamePlayers_PlayersIdB", "GamePlayer")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<GamePlayer> GamePlayersAsForeign
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_PlayersIdB", "GamePlayer");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<GamePlayer>("Model.FKBanGamePlayers_PlayersIdB", "GamePlayer", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanPlayers_PlayerTypesId", "PlayerType")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public PlayerType PlayerType
        {
            get
            {
                // Reads Value from the same reference that PlayerTypeReference returns. The setter
                // replaces the related PlayerType, and assigning null clears it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerType>("Model.FKBanPlayers_PlayerTypesId", "PlayerType").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerType>("Model.FKBanPlayers_PlayerTypesId", "PlayerType").Value = value;
            }
        }

        /// <summary>
        /// Exposes the EntityReference itself, for calls such as Load or access to its EntityKey.
        /// Browsable(false) hides it from design-time property grids.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<PlayerType> PlayerTypeReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<PlayerType>("Model.FKBanPlayers_PlayerTypesId", "PlayerType");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<PlayerType>("Model.FKBanPlayers_PlayerTypesId", "PlayerType", value);
                }
            }
        }

        [EdmRelationshipNavigationProperty("Model", "FKBanTags_PlayersId", "Tag")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<Tag> Tags
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Tag>("Model.FKBanTags_PlayersId", "Tag");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Tag>("Model.FKBanTags_PlayersId", "Tag", value);
                }
            }
        }

        /// <summary>
        /// Unlike the other relationships here, this one is named Model.BanPlayerTeam, without an
        /// FK prefix.
        /// </summary>
        [EdmRelationshipNavigationProperty("Model", "BanPlayerTeam", "Team")]
        [XmlIgnore]
        [SoapIgnore]
        [DataMember]
        public EntityCollection<Team> Teams
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Team>("Model.BanPlayerTeam", "Team");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Team>("Model.BanPlayerTeam", "Team", value);
                }
            }
        }
    }

    /// <summary>
    /// The properties here carry only attributes. MetadataTypeAttribute on Player pairs them with
    /// Player's properties by name, so renaming one silently detaches its rule.
    /// </summary>
    public class PlayerMetadata
    {
        /// <summary>
        /// The length limits differ by use: 30 characters for Name, 8 for DisplayName and 14 for
        /// PrintName.
        /// </summary>
        [Required(ErrorMessage = "Debes ingresar un nombre")]
        [StringLength(30, ErrorMessage = "El nombre no debe tener mas de {0} caracteres")]
        public string Name { get; set; }

        [Required(ErrorMessage = "Debes ingresar un nombre para desplegar en el terminal")]
        [StringLength(8, ErrorMessage = "El nombre mostrado no debe tener mas de {0} caracteres")]
        public string DisplayName { get; set; }

        [Required(ErrorMessage = "Debes ingresar un nombre para imprimir en el terminal")]
        [StringLength(14, ErrorMessage = "El nombre impreso no debe tener mas de {0} caracteres")]
        public string PrintName { get; set; }

        /// <summary>
        /// Required on this navigation property fails validation while PlayerType is null, which is
        /// the state CreatePlayer leaves it in.
        /// </summary>
        [Required(ErrorMessage = "Debes seleccionar un tipo de jugador")]
        public PlayerType PlayerType { get; set; }

        /// <summary>
        /// LogoURL carries no attributes, so it adds no rule.
        /// </summary>
        public string LogoURL { get; set; }

        /// <summary>
        /// Required fails when the entity's nullable Status is null, so validation demands a status
        /// even though the model allows none.
        /// </summary>
        [Required(ErrorMessage = "Debe ingresar un estado")]
        public byte Status { get; set; }
    }
}
