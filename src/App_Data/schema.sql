CREATE TABLE Genres (GenreId INTEGER PRIMARY KEY AUTOINCREMENT, GenreName NVARCHAR(50));
CREATE TABLE Artists (ArtistId INTEGER PRIMARY KEY AUTOINCREMENT, FirstName NVARCHAR(256) NOT NULL, LastName NVARCHAR(256), Info NTEXT, HomePage VARCHAR(256));
CREATE TABLE Albums (AlbumId INTEGER PRIMARY KEY AUTOINCREMENT, ArtistId INT, GenreId INT, AlbumName NVARCHAR(256), Year INT, PicturePresent BIT);
CREATE TABLE PersonalAlbums (AlbumId INT NOT NULL, UserId UNIQUEIDENTIFIER NOT NULL, PRIMARY KEY (AlbumId, UserId));

CREATE TABLE Users (pId UNIQUEIDENTIFIER PRIMARY KEY, Username NVARCHAR(255) NOT NULL, ApplicationName NVARCHAR(255) NOT NULL,
    Email NVARCHAR(128), Comment NVARCHAR(255), Password NVARCHAR(128) NOT NULL, PasswordQuestion NVARCHAR(255), PasswordAnswer NVARCHAR(255),
    IsApproved BIT, LastActivityDate DATETIME, LastLoginDate DATETIME, LastPasswordChangedDate DATETIME, CreationDate DATETIME,
    IsLockedOut BIT, LastLockedOutDate DATETIME, FailedPasswordAttemptCount INT, FailedPasswordAttemptWindowStart DATETIME,
    FailedPasswordAnswerAttemptCount INT, FailedPasswordAnswerAttemptWindowStart DATETIME, UNIQUE (Username, ApplicationName));
CREATE TABLE Roles (Rolename NVARCHAR(255) NOT NULL, ApplicationName NVARCHAR(255) NOT NULL, PRIMARY KEY (Rolename, ApplicationName));
CREATE TABLE UsersInRoles (Username NVARCHAR(255) NOT NULL, Rolename NVARCHAR(255) NOT NULL, ApplicationName NVARCHAR(255) NOT NULL,
    PRIMARY KEY (Username, Rolename, ApplicationName));

INSERT INTO Roles (Rolename, ApplicationName) VALUES ('user', '/');
