[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_Question", "Question", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Rocket.Data.Question), "ReaderApplicationQuestion", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Rocket.Data.ReaderApplicationQuestion), true)]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication", global::System.Data.Metadata.Edm.RelationshipMultiplicity.One, typeof(Rocket.Data.ReaderApplication), "ReaderApplicationQuestion", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(Rocket.Data.ReaderApplicationQuestion), true)]

namespace Rocket.Data {
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class Raptor_CoreEntities : global::System.Data.Objects.ObjectContext {
        #region Constructors
    
        /// <summary>
        /// Initializes a new Raptor_CoreEntities object using the connection string found in the 'Raptor_CoreEntities' section of the application configuration file.
        /// </summary>
        public Raptor_CoreEntities() : base("name=Raptor_CoreEntities", "Raptor_CoreEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new Raptor_CoreEntities object.
        /// </summary>
        public Raptor_CoreEntities(global::System.String connectionString) : base(connectionString, "Raptor_CoreEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new Raptor_CoreEntities object.
        /// </summary>
        public Raptor_CoreEntities(global::System.Data.EntityClient.EntityConnection connection) : base(connection, "Raptor_CoreEntities") {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<Question> Questions {
            get {
                if ((this._Questions == null)) {
                    this._Questions = base.CreateObjectSet<Question>("Questions");
                }
                return this._Questions;
            }
        }
        private global::System.Data.Objects.ObjectSet<Question> _Questions;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ReaderApplication> ReaderApplications {
            get {
                if ((this._ReaderApplications == null)) {
                    this._ReaderApplications = base.CreateObjectSet<ReaderApplication>("ReaderApplications");
                }
                return this._ReaderApplications;
            }
        }
        private global::System.Data.Objects.ObjectSet<ReaderApplication> _ReaderApplications;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public global::System.Data.Objects.ObjectSet<ReaderApplicationQuestion> ReaderApplicationQuestions {
            get {
                if ((this._ReaderApplicationQuestions == null)) {
                    this._ReaderApplicationQuestions = base.CreateObjectSet<ReaderApplicationQuestion>("ReaderApplicationQuestions");
                }
                return this._ReaderApplicationQuestions;
            }
        }
        private global::System.Data.Objects.ObjectSet<ReaderApplicationQuestion> _ReaderApplicationQuestions;
        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Questions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToQuestions(Question question) {
            base.AddObject("Questions", question);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ReaderApplications EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReaderApplications(ReaderApplication readerApplication) {
            base.AddObject("ReaderApplications", readerApplication);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the ReaderApplicationQuestions EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToReaderApplicationQuestions(ReaderApplicationQuestion readerApplicationQuestion) {
            base.AddObject("ReaderApplicationQuestions", readerApplicationQuestion);
        }
        #endregion
    }
    

    #endregion
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Raptor_CoreModel", Name="Question")]
    public partial class Question : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new Question object.
        /// </summary>
        /// <param name="questionId">Initial value of the QuestionId property.</param>
        /// <param name="text">Initial value of the Text property.</param>
        public static Question CreateQuestion(global::System.Int32 questionId, global::System.String text) {
            Question question = new Question();
            question.QuestionId = questionId;
            question.Text = text;
            return question;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 QuestionId {
            get {
                return _QuestionId;
            }
            set {
                if ((_QuestionId != value)) {
                    OnQuestionIdChanging(value);
                    ReportPropertyChanging("QuestionId");
                    _QuestionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("QuestionId");
                    OnQuestionIdChanged();
                }
            }
        }
        private global::System.Int32 _QuestionId;
        partial void OnQuestionIdChanging(global::System.Int32 value);
        partial void OnQuestionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String Text {
            get {
                return _Text;
            }
            set {
                OnTextChanging(value);
                ReportPropertyChanging("Text");
                _Text = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("Text");
                OnTextChanged();
            }
        }
        private global::System.String _Text;
        partial void OnTextChanging(global::System.String value);
        partial void OnTextChanged();
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_Question", "ReaderApplicationQuestion")]
        public global::System.Data.Objects.DataClasses.EntityCollection<ReaderApplicationQuestion> ReaderApplicationQuestions {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<ReaderApplicationQuestion>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "ReaderApplicationQuestion");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<ReaderApplicationQuestion>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "ReaderApplicationQuestion", value);
                }
            }
        }
        #endregion
    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="Raptor_CoreModel", Name="ReaderApplicationQuestion")]
    public partial class ReaderApplicationQuestion : global::System.Data.Objects.DataClasses.EntityObject {
        #region Factory Method
        
        /// <summary>
        /// Create a new ReaderApplicationQuestion object.
        /// </summary>
        /// <param name="applicationQuestionId">Initial value of the ApplicationQuestionId property.</param>
        /// <param name="readerApplicationId">Initial value of the ReaderApplicationId property.</param>
        /// <param name="questionId">Initial value of the QuestionId property.</param>
        /// <param name="isRepeating">Initial value of the IsRepeating property.</param>
        /// <param name="acceptedAnswerCode">Initial value of the AcceptedAnswerCode property.</param>
        /// <param name="answerValidationCode">Initial value of the AnswerValidationCode property.</param>
        /// <param name="sendDefaultAnswer">Initial value of the SendDefaultAnswer property.</param>
        /// <param name="sequence">Initial value of the Sequence property.</param>
        /// <param name="isLastQuestion">Initial value of the IsLastQuestion property.</param>
        public static ReaderApplicationQuestion CreateReaderApplicationQuestion(global::System.Int32 applicationQuestionId, global::System.Int32 readerApplicationId, global::System.Int32 questionId, global::System.Boolean isRepeating, global::System.Int32 acceptedAnswerCode, global::System.Int32 answerValidationCode, global::System.Boolean sendDefaultAnswer, global::System.Int32 sequence, global::System.Boolean isLastQuestion) {
            ReaderApplicationQuestion readerApplicationQuestion = new ReaderApplicationQuestion();
            readerApplicationQuestion.ApplicationQuestionId = applicationQuestionId;
            readerApplicationQuestion.ReaderApplicationId = readerApplicationId;
            readerApplicationQuestion.QuestionId = questionId;
            readerApplicationQuestion.IsRepeating = isRepeating;
            readerApplicationQuestion.AcceptedAnswerCode = acceptedAnswerCode;
            readerApplicationQuestion.AnswerValidationCode = answerValidationCode;
            readerApplicationQuestion.SendDefaultAnswer = sendDefaultAnswer;
            readerApplicationQuestion.Sequence = sequence;
            readerApplicationQuestion.IsLastQuestion = isLastQuestion;
            return readerApplicationQuestion;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ApplicationQuestionId {
            get {
                return _ApplicationQuestionId;
            }
            set {
                if ((_ApplicationQuestionId != value)) {
                    OnApplicationQuestionIdChanging(value);
                    ReportPropertyChanging("ApplicationQuestionId");
                    _ApplicationQuestionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("ApplicationQuestionId");
                    OnApplicationQuestionIdChanged();
                }
            }
        }
        private global::System.Int32 _ApplicationQuestionId;
        partial void OnApplicationQuestionIdChanging(global::System.Int32 value);
        partial void OnApplicationQuestionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 ReaderApplicationId {
            get {
                return _ReaderApplicationId;
            }
            set {
                OnReaderApplicationIdChanging(value);
                ReportPropertyChanging("ReaderApplicationId");
                _ReaderApplicationId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ReaderApplicationId");
                OnReaderApplicationIdChanged();
            }
        }
        private global::System.Int32 _ReaderApplicationId;
        partial void OnReaderApplicationIdChanging(global::System.Int32 value);
        partial void OnReaderApplicationIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 QuestionId {
            get {
                return _QuestionId;
            }
            set {
                OnQuestionIdChanging(value);
                ReportPropertyChanging("QuestionId");
                _QuestionId = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("QuestionId");
                OnQuestionIdChanged();
            }
        }
        private global::System.Int32 _QuestionId;
        partial void OnQuestionIdChanging(global::System.Int32 value);
        partial void OnQuestionIdChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsRepeating {
            get {
                return _IsRepeating;
            }
            set {
                OnIsRepeatingChanging(value);
                ReportPropertyChanging("IsRepeating");
                _IsRepeating = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsRepeating");
                OnIsRepeatingChanged();
            }
        }
        private global::System.Boolean _IsRepeating;
        partial void OnIsRepeatingChanging(global::System.Boolean value);
        partial void OnIsRepeatingChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AcceptedAnswerCode {
            get {
                return _AcceptedAnswerCode;
            }
            set {
                OnAcceptedAnswerCodeChanging(value);
                ReportPropertyChanging("AcceptedAnswerCode");
                _AcceptedAnswerCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AcceptedAnswerCode");
                OnAcceptedAnswerCodeChanged();
            }
        }
        private global::System.Int32 _AcceptedAnswerCode;
        partial void OnAcceptedAnswerCodeChanging(global::System.Int32 value);
        partial void OnAcceptedAnswerCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 AnswerValidationCode {
            get {
                return _AnswerValidationCode;
            }
            set {
                OnAnswerValidationCodeChanging(value);
                ReportPropertyChanging("AnswerValidationCode");
                _AnswerValidationCode = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("AnswerValidationCode");
                OnAnswerValidationCodeChanged();
            }
        }
        private global::System.Int32 _AnswerValidationCode;
        partial void OnAnswerValidationCodeChanging(global::System.Int32 value);
        partial void OnAnswerValidationCodeChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean SendDefaultAnswer {
            get {
                return _SendDefaultAnswer;
            }
            set {
                OnSendDefaultAnswerChanging(value);
                ReportPropertyChanging("SendDefaultAnswer");
                _SendDefaultAnswer = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("SendDefaultAnswer");
                OnSendDefaultAnswerChanged();
            }
        }
        private global::System.Boolean _SendDefaultAnswer;
        partial void OnSendDefaultAnswerChanging(global::System.Boolean value);
        partial void OnSendDefaultAnswerChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 Sequence {
            get {
                return _Sequence;
            }
            set {
                OnSequenceChanging(value);
                ReportPropertyChanging("Sequence");
                _Sequence = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("Sequence");
                OnSequenceChanged();
            }
        }
        private global::System.Int32 _Sequence;
        partial void OnSequenceChanging(global::System.Int32 value);
        partial void OnSequenceChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean IsLastQuestion {
            get {
                return _IsLastQuestion;
            }
            set {
                OnIsLastQuestionChanging(value);
                ReportPropertyChanging("IsLastQuestion");
                _IsLastQuestion = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("IsLastQuestion");
                OnIsLastQuestionChanged();
            }
        }
        private global::System.Boolean _IsLastQuestion;
        partial void OnIsLastQuestionChanging(global::System.Boolean value);
        partial void OnIsLastQuestionChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> WaitingCount {
            get {
                return _WaitingCount;
            }
            set {
                OnWaitingCountChanging(value);
                ReportPropertyChanging("WaitingCount");
                _WaitingCount = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("WaitingCount");
                OnWaitingCountChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _WaitingCount;
        partial void OnWaitingCountChanging(global::System.Nullable<global::System.Int32> value);
        partial void OnWaitingCountChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String AdditionalData {
            get {
                return _AdditionalData;
            }
            set {
                OnAdditionalDataChanging(value);
                ReportPropertyChanging("AdditionalData");
                _AdditionalData = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("AdditionalData");
                OnAdditionalDataChanged();
            }
        }
        private global::System.String _AdditionalData;
        partial void OnAdditionalDataChanging(global::System.String value);
        partial void OnAdditionalDataChanged();
        #endregion
    
        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_Question", "Question")]
        public Question Question {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Question>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "Question").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Question>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "Question").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Question> QuestionReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<Question>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "Question");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<Question>("Raptor_CoreModel.FK_ReaderApplicationQuestion_Question", "Question", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("Raptor_CoreModel", "FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication")]
        public ReaderApplication ReaderApplication {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ReaderApplication>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication").Value;
            }
            set {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ReaderApplication>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<ReaderApplication> ReaderApplicationReference {
            get {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedReference<ReaderApplication>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication");
            }
            set {
                if ((value != null)) {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedReference<ReaderApplication>("Raptor_CoreModel.FK_ReaderApplicationQuestion_ReaderApplication", "ReaderApplication", value);
                }
            }
        }
        #endregion
    
    }
    #endregion
    
}
