DROP DATABASE IF EXISTS quasalia;
DROP ROLE IF EXISTS quasalia;
CREATE ROLE quasalia LOGIN PASSWORD 'quasalia';
CREATE DATABASE quasalia OWNER quasalia;
\c quasalia
SET ROLE quasalia;

CREATE TABLE UserTransaction (
    TransactionID text PRIMARY KEY,
    UserID int,
    ProjectID int,
    ProjectName text,
    Amount numeric(18, 2),
    TransactionCategory text,
    TransactionType text,
    TransactionStatus text,
    Remark text,
    CreatedBy text,
    CreateTime timestamp
);

CREATE TABLE Administrators (
    ID serial PRIMARY KEY,
    LoginName text UNIQUE
);
INSERT INTO Administrators (LoginName) VALUES ('admin');

CREATE TABLE Message (
    Content text,
    CreatedBy text,
    CreatedTime timestamp,
    "From" int,
    "To" int,
    MsgCategory text,
    Status text
);

CREATE TABLE OperationalTransaction (
    CreatedBy text,
    CreateTime timestamp,
    LoginName text,
    OperationDescription text,
    OperationResult text,
    OperationType text
);
