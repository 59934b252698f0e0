-- FreePlay schema for PostgreSQL: loaded once into an empty database by start.sh.

-- Site: upcoming items, main slides, requests, administrators

CREATE TABLE tblUpComing (
    pkUpComingID serial PRIMARY KEY,
    varCategoryName varchar(50) NOT NULL,
    dteReleaseDate date,
    varImagePath varchar(255) NOT NULL
);

CREATE TABLE tblSliderMain (
    pkID serial PRIMARY KEY,
    varName varchar(200) NOT NULL,
    varImagePath varchar(255) NOT NULL
);

CREATE TABLE tblRequest (
    pkRequestID serial PRIMARY KEY,
    varName varchar(200) NOT NULL,
    varEmail varchar(200),
    varType varchar(50),
    varOther varchar(50),
    varTitle varchar(300) NOT NULL,
    dteRequestDate date NOT NULL DEFAULT CURRENT_DATE
);

CREATE TABLE tblAdmin (
    pkAdminID serial PRIMARY KEY,
    varUserName varchar(100) NOT NULL UNIQUE,
    varPassword varchar(100) NOT NULL
);

INSERT INTO tblAdmin (varUserName, varPassword) VALUES ('admin', 'FreePlay@123');

-- Movies: Bollywood, Hollywood, Animated and Others (Bollywood/Movies/Animated/OtherMovies.aspx, MoviesPost.aspx,
-- the home page's latest movies, MaintainMovies.aspx). varMovieCategory holds Bollywood, Hollywood, Animated or Others;
-- varMovieGenre holds the selected genres joined by commas.
CREATE TABLE tblMovie (
    pkMovieID             serial PRIMARY KEY,
    varMovieCategory      varchar(50) NOT NULL,
    varMovieName          varchar(200) NOT NULL,
    varMovieRating        varchar(50) NOT NULL DEFAULT '',
    dteReleaseDate        date NOT NULL,
    varDetails            text NOT NULL DEFAULT '',
    varMovieMetaTitle     varchar(300) NOT NULL DEFAULT '',
    varMovieMetaDescription text NOT NULL DEFAULT '',
    varMovieMetaKeyWord   text NOT NULL DEFAULT '',
    varMovieCast          text NOT NULL DEFAULT '',
    varMovieProducer      varchar(300) NOT NULL DEFAULT '',
    varMovieDirector      varchar(300) NOT NULL DEFAULT '',
    varMovieLanguage      varchar(100) NOT NULL DEFAULT '',
    varMovieQuality       varchar(50) NOT NULL DEFAULT '',
    varMovieGenre         varchar(500) NOT NULL DEFAULT '',
    varDownloadLink       varchar(1000) NOT NULL DEFAULT '',
    varTrailerLink        varchar(1000) NOT NULL DEFAULT '',
    varPosterImage        varchar(260) NOT NULL DEFAULT '',
    varImage1             varchar(260) NOT NULL DEFAULT '',
    varImage2             varchar(260) NOT NULL DEFAULT '',
    varImage3             varchar(260) NOT NULL DEFAULT '',
    varImage4             varchar(260) NOT NULL DEFAULT '',
    intViewsCounter       int NOT NULL DEFAULT 0,
    intDownloadCounter    int NOT NULL DEFAULT 0
);

-- Games: downloadable games (Game.aspx, MaintainGame.aspx, home page and master-page game strips)
CREATE TABLE tblGame (
    pkGameID              serial PRIMARY KEY,
    varTitle              varchar(200) NOT NULL,
    varMetaTitle          varchar(300) NOT NULL DEFAULT '',
    varMetaDescription    text NOT NULL DEFAULT '',
    varMetaKeyword        text NOT NULL DEFAULT '',
    dtReleaseDate         date NOT NULL,
    varSystemRequirements text NOT NULL DEFAULT '',
    varOverview           text NOT NULL DEFAULT '',
    varFeatures           text NOT NULL DEFAULT '',
    varDownloadLink       varchar(1000) NOT NULL DEFAULT '',
    varTrailerLink        varchar(1000) NOT NULL DEFAULT '',
    varImage1             varchar(260) NOT NULL DEFAULT '',
    varImage2             varchar(260) NOT NULL DEFAULT '',
    varImage3             varchar(260) NOT NULL DEFAULT '',
    varImage4             varchar(260) NOT NULL DEFAULT '',
    intViewCounter        int NOT NULL DEFAULT 0,
    intDownloadCounter    int NOT NULL DEFAULT 0,
    dtAddedDate           date NOT NULL DEFAULT CURRENT_DATE
);

-- Online games: games played in the page (OnlineGame.aspx, MaintainOnlineGame.aspx)
CREATE TABLE tblOnlineGame (
    pkGameID              serial PRIMARY KEY,
    varTitle              varchar(200) NOT NULL,
    varMetaTitle          varchar(300) NOT NULL DEFAULT '',
    varMetaDescription    text NOT NULL DEFAULT '',
    varDescription        text NOT NULL DEFAULT '',
    varGameCode           text NOT NULL DEFAULT '',
    varJsLibrary          text NOT NULL DEFAULT '',
    varPosterImage        varchar(260) NOT NULL DEFAULT '',
    intViewsCounter       int NOT NULL DEFAULT 0,
    dtAddedDate           date NOT NULL DEFAULT CURRENT_DATE
);

-- Songs: albums and their songs (Songs.aspx, SongsPost.aspx, MaintainSongs.aspx, home page latest songs)
-- Songs name their album by varAlbumName in the admin form, so album names are unique.
CREATE TABLE tblAlbum (
    pkAlbumID             serial PRIMARY KEY,
    varAlbumName          varchar(200) NOT NULL UNIQUE,
    varSongsTitle         varchar(200) NOT NULL DEFAULT '',
    varSongsCategory      varchar(50) NOT NULL DEFAULT '',
    varMetaTitle          varchar(300) NOT NULL DEFAULT '',
    varMetaDescription    text NOT NULL DEFAULT '',
    varMetaKeyword        text NOT NULL DEFAULT '',
    varMusicDirector      varchar(200) NOT NULL DEFAULT '',
    varLyricist           varchar(200) NOT NULL DEFAULT '',
    varSinger             varchar(300) NOT NULL DEFAULT '',
    varPosterImage        varchar(260) NOT NULL DEFAULT '',
    dteReleaseDate        date NOT NULL
);

CREATE TABLE tblSong (
    pkSID                 serial PRIMARY KEY,
    fkAlbumID             int NOT NULL REFERENCES tblAlbum (pkAlbumID) ON DELETE CASCADE,
    varSongName           varchar(200) NOT NULL,
    varPlayLink120        varchar(1000) NOT NULL DEFAULT '',
    varPlayLink320        varchar(1000) NOT NULL DEFAULT ''
);

-- Dramas: TV channels, their dramas, and the dramas' episodes.

CREATE TABLE tblDramaChannel (
    pkDramaChannelID serial PRIMARY KEY,
    varChannelName   varchar(200) NOT NULL,
    varChannelLogo   varchar(200) NOT NULL DEFAULT ''
);

CREATE TABLE tblDrama (
    pkDramaID               serial PRIMARY KEY,
    fkDramaChannelID        int NOT NULL REFERENCES tblDramaChannel (pkDramaChannelID) ON DELETE CASCADE,
    varDramaName            varchar(200) NOT NULL,
    varDramaMetaTitle       varchar(500) NOT NULL DEFAULT '',
    varDramaMetaDescription text NOT NULL DEFAULT '',
    varDramaMetaKeyWord     text NOT NULL DEFAULT '',
    varDescription          text NOT NULL DEFAULT '',
    dteReleaseDate          date,
    varDramaImage           varchar(200) NOT NULL DEFAULT ''
);

CREATE TABLE tblDramaEpisode (
    pkDramaEpisodeID    serial PRIMARY KEY,
    fkDramaID           int NOT NULL REFERENCES tblDrama (pkDramaID) ON DELETE CASCADE,
    dteEpisodeDate      date NOT NULL,
    varEpisodeNumber    varchar(50) NOT NULL,
    varEpisodeEmbedLink text NOT NULL,
    varEpisodeMetaTitle varchar(500) NOT NULL DEFAULT ''
);

-- Cartoons and their episodes
CREATE TABLE tblCartoon (
    pkCartoonID        serial PRIMARY KEY,
    varCartoonName     varchar(200) NOT NULL,
    varDescription     text,
    varPosterImage     varchar(200),
    varMetaTitle       varchar(300),
    varMetaDescription text,
    varMetaKeyWord     text,
    intViews           int NOT NULL DEFAULT 0,
    dteAddedDate       date NOT NULL DEFAULT CURRENT_DATE
);

CREATE TABLE tblCartoonEpisode (
    pkEpisodeID        serial PRIMARY KEY,
    fkCartoonID        int NOT NULL REFERENCES tblCartoon (pkCartoonID) ON DELETE CASCADE,
    varEpisodeTitle    varchar(300),
    varEpisodeLink     text,
    dteEpisodeDate     date NOT NULL DEFAULT CURRENT_DATE,
    varMetaTitle       varchar(300),
    varMetaDescription text,
    varMetaKeyWord     text
);

