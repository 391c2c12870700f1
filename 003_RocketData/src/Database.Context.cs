namespace Rocket.Data
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    /// <summary>
    /// ObjectContext over one container, "Raptor_CoreEntities"; every constructor passes that name
    /// as the default container, so entity set names below resolve without a container prefix.
    /// </summary>
    public class Raptor_CoreEntities : ObjectContext
    {
        private ObjectSet<Question> _Questions;
        private ObjectSet<ReaderApplication> _ReaderApplications;
        private ObjectSet<ReaderApplicationQuestion> _ReaderApplicationQuestions;
    
        /// <summary>
        /// Reads the connection string named Raptor_CoreEntities from configuration; fails if that
        /// entry is absent.
        /// </summary>
        public Raptor_CoreEntities()
            : base("name=Raptor_CoreEntities", "Raptor_CoreEntities")
        {
            // Navigation properties load on first access, which needs this context still open.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public Raptor_CoreEntities(string connectionString)
            : base(connectionString, "Raptor_CoreEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public Raptor_CoreEntities(EntityConnection connection)
            : base(connection, "Raptor_CoreEntities")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public ObjectSet<Question> Questions
        {
            get
            {
                if ((this._Questions == null))
                {
                    // Created once on first read and cached, so every later call returns the same
                    // set instance for this context.
                    this._Questions = base.CreateObjectSet<Question>("Questions");
                }
                return this._Questions;
            }
        }
        
        public ObjectSet<ReaderApplication> ReaderApplications
        {
            get
            {
                if ((this._ReaderApplications == null))
                {
                    this._ReaderApplications = base.CreateObjectSet<ReaderApplication>("ReaderApplications");
                }
                return this._ReaderApplications;
            }
        }
        
        public ObjectSet<ReaderApplicationQuestion> ReaderApplicationQuestions
        {
            get
            {
                if ((this._ReaderApplicationQuestions == null))
                {
                    this._ReaderApplicationQuestions = base.CreateObjectSet<ReaderApplicationQuestion>("ReaderApplicationQuestions");
                }
                return this._ReaderApplicationQuestions;
            }
        }

        public void AddToQuestions(Question question)
        {
            // The set name must match the container's entity set; the object is only tracked as
            // Added until SaveChanges runs.
            base.AddObject("Questions", question);
        }

        public void AddToReaderApplications(ReaderApplication readerApplication)
        {
            base.AddObject("ReaderApplications", readerApplication);
        }

        public void AddToReaderApplicationQuestions(ReaderApplicationQuestion readerApplicationQuestion)
        {
            base.AddObject("ReaderApplicationQuestions", readerApplicationQuestion);
        }
    }
}
