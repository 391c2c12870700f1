/*
 * Defines an Entity Framework entity mapped to ReaderApplication in the Raptor_CoreModel model,
 * with an integer key, an optional Code, a required Name and a collection of related
 * ReaderApplicationQuestion entities. Each scalar setter runs the same sequence: a partial
 * Changing hook, a change-tracker notice, a validated assignment, a change-complete notice, then a
 * partial Changed hook. No field holds the question collection; the entity's RelationshipManager
 * owns it and returns it by relationship and role name.
 */
namespace Rocket.Data {
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Raptor_CoreModel", Name="ReaderApplication")]
    [global::System.SerializableAttribute()]
    public partial class ReaderApplication : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new ReaderApplication object.
        /// </summary>
        /// <param name="readerApplicationId">Initial value of the ReaderApplicationId property.</param>
        /// <param name="name">Initial value of the Name property.</param>
        public static ReaderApplication CreateReaderApplication(int readerApplicationId, string name) {
            // The factory fills only the two non-nullable properties, so Code stays null; a null
            // name throws from the Name setter's validation.
            ReaderApplication readerApplication = new ReaderApplication();
            readerApplication.ReaderApplicationId = readerApplicationId;
            readerApplication.Name = name;
            return readerApplication;
        }
        #region Primitive Properties
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int ReaderApplicationId {
            get {
                return _ReaderApplicationId;
            }
            set {
                // Only the key setter skips unchanged values, so assigning the same id raises no
                // notifications; Code and Name notify on every assignment, even an identical one.
                if (_ReaderApplicationId != value) {
                    OnReaderApplicationIdChanging(value);
                    // This call comes before the assignment so the tracker sees the value being
                    // replaced.
                    ReportPropertyChanging("ReaderApplicationId");
                    _ReaderApplicationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ReaderApplicationId");
                    OnReaderApplicationIdChanged();
                }
            }
        }
        private int _ReaderApplicationId;
        /// <summary>
        /// These are partial hooks; with no implementing declaration, the calls to them have no
        /// effect.
        /// </summary>
        partial void OnReaderApplicationIdChanging(int value);
        partial void OnReaderApplicationIdChanged();
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public string Code {
            get {
                return _Code;
            }
            set {
                OnCodeChanging(value);
                ReportPropertyChanging("Code");
                // Passing true marks Code as nullable, so null is stored as is.
                _Code = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("Code");
                OnCodeChanged();
            }
        }
        private string _Code;
        partial void OnCodeChanging(string value);
        partial void OnCodeChanged();
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public string Name {
            get {
                return _Name;
            }
            set {
                OnNameChanging(value);
                ReportPropertyChanging("Name");
                // Passing false makes SetValidValue throw a ConstraintException on null, so Name
                // can never hold null.
                _Name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Name");
                OnNameChanged();
            }
        }
        private string _Name;
        partial void OnNameChanging(string value);
        partial void OnNameChanged();
        #endregion
        #region Navigation Properties
        
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplicationQuestion")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReaderApplicationQuestion> ReaderApplicationQuestions {
            get {
                // Each get asks the RelationshipManager for the collection on the
                // FK_ReaderApplicationQuestion_ReaderApplication relationship, at the
                // ReaderApplicationQuestion end.
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ReaderApplicationQuestion>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplicationQuestion");
            }
            set {
                // A null assignment is ignored, which leaves the current collection in place.
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ReaderApplicationQuestion>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplicationQuestion", value);
                }
            }
        }
        #endregion
    }
}
