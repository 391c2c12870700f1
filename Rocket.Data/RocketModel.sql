-- The database schema behind RocketModel.ssdl: the three tables of Raptor_CoreEntities.
-- Written for SQLite, the file the SQL Server stand-in (stubs/SqlServerStandIn) runs on;
-- text compares without case, as on SQL Server.
CREATE TABLE Question (
    QuestionId INTEGER PRIMARY KEY AUTOINCREMENT,
    Text NVARCHAR(500) NOT NULL COLLATE NOCASE
);

CREATE TABLE ReaderApplication (
    ReaderApplicationId INTEGER PRIMARY KEY AUTOINCREMENT,
    Code NVARCHAR(50) NULL COLLATE NOCASE,
    Name NVARCHAR(100) NOT NULL COLLATE NOCASE
);

CREATE TABLE ReaderApplicationQuestion (
    ApplicationQuestionId INTEGER PRIMARY KEY AUTOINCREMENT,
    ReaderApplicationId INT NOT NULL REFERENCES ReaderApplication (ReaderApplicationId),
    QuestionId INT NOT NULL REFERENCES Question (QuestionId),
    IsRepeating BIT NOT NULL,
    AcceptedAnswerCode INT NOT NULL,
    AnswerValidationCode INT NOT NULL,
    SendDefaultAnswer BIT NOT NULL,
    Sequence INT NOT NULL,
    IsLastQuestion BIT NOT NULL,
    WaitingCount INT NULL,
    AdditionalData TEXT NULL
);
