// Administrator/MaintainSongs.aspx, MaintainDrama.aspx and MaintainCartoon.aspx.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace FreePlay.Tests
{
    public class MaintainSongsDramasCartoonsTests
    {
        /// <summary>
        /// Pairs up alternating arguments as key then value, so F("txtDirector", "New") gives one
        /// entry. An odd trailing argument is dropped by the integer halving, and a repeated key
        /// makes ToDictionary throw.
        /// </summary>
        static Dictionary<string, string> F(params string[] s) => Enumerable.Range(0, s.Length / 2).ToDictionary(i => s[2 * i], i => s[2 * i + 1]);
        /// <summary>
        /// Every upload carries the same Images.Png bytes under the given field, so uploads made
        /// through this helper differ only in the file name.
        /// </summary>
        static Dictionary<string, (string, byte[])> File(string field, string name) => new() { { field, (name, Images.Png) } };
        static object Sql(string sql, params object[] values) => Db.Scalar(sql, values);
        /// <summary>
        /// Table and column are spliced into the SQL text and only the value is a parameter. The
        /// cast unboxes, so it holds only while Db.Scalar hands back a long, as a PostgreSQL
        /// COUNT(*) does.
        /// </summary>
        static long Count(string table, string key, object value) => (long)Db.Scalar($"SELECT COUNT(*) FROM {table} WHERE {key} = @p0", value);

        static async Task<Browser> Open(string page)
        {
            // Each maintenance test starts from Browser.Administrator and loads the page under the
            // Administrator folder, so later postbacks carry that page's state.
            Browser b = await Browser.Administrator();
            await b.Get("Administrator/" + page);
            return b;
        }

        static async Task Form(Browser b, string open, Dictionary<string, string> fields, string save, Dictionary<string, (string, byte[])> files = null)
        {
            // Presses the button that shows a form, then posts the given fields and files with the
            // form's save button. A null fields argument submits the form with nothing filled in,
            // which Errors relies on.
            await b.PostBack(strButton: open);
            await b.PostBack(fields, save, objFiles: files);
        }

        /// <summary>
        /// Splits the page into table rows, with Singleline so a row may span lines. It keeps the
        /// first row whose cell text is exactly text and that holds a row-selection hidden field,
        /// which passes over rows without one. First throws when no row matches.
        /// </summary>
        static string Row(Browser b, string text) => Regex.Matches(b.Html, "<tr>.*?</tr>", RegexOptions.Singleline)
            .Select(m => m.Value).First(r => r.Contains(">" + text + "<") && r.Contains("hfIsRowSelected"));

        // The grid's command link in the row that shows text.
        static Task<string> Command(Browser b, string grid, string text, string command) => b.PostBack(strEventTarget: "ctl00$Body$" + grid,
            strEventArgument: command + "$" + Regex.Match(Row(b, text), command + "\\$(\\d+)").Groups[1].Value);

        /// <summary>
        /// Finds the hidden row-selection field inside the row that shows text, posts it with "1"
        /// and presses btnDelete, the way ticking that row and deleting would.
        /// </summary>
        static Task<string> Delete(Browser b, string text) =>
            b.PostBack(F(Regex.Match(Row(b, text), "name=\"([^\"]*hfIsRowSelected)\"").Groups[1].Value, "1"), "btnDelete");

        // A form saved empty lists one line for each missing field.
        static async Task Errors(Browser b, string open, string save, int count)
        {
            await Form(b, open, null, save);
            // Counts "<br />" inside the ErrorLabel span and expects one more than count, so a
            // count of 4 needs 5 breaks. With no ErrorLabel the match is empty and the count is 0.
            Assert.Equal(count + 1, Regex.Matches(Regex.Match(b.Html, "ErrorLabel\"[^>]*>(.*?)</span>").Value, "<br />").Count);
        }

        /// <summary>
        /// Fills each text field of the album form with a short fixed value, so a test can post one
        /// changed field and check the others stay.
        /// </summary>
        static Dictionary<string, string> Album(string name) => F("txtAlbumName", name, "txtSongTitle", "T", "txtSongCategory", "Pakistani", "txtMetaTitle", "M",
            "txtMetaDescription", "D", "txtMetaKeyword", "K", "txtDirector", "Dir", "txtLyricist", "L", "txtSinger", "S", "txtReleaseDate", "2000-01-01");

        [Fact]
        public async Task SongsAddEditAndDelete()
        {
            // gone and empty are inserted straight into the database further down: one song to
            // delete and one album with no songs.
            string album = Db.Unique("Album"), song = Db.Unique("Song"), gone = Db.Unique("Song"), empty = Db.Unique("Album");
            Browser b = await Open("MaintainSongs.aspx");
            // Adds the album with a poster, then a song that picks the album by its name rather
            // than its id.
            await Form(b, "btnAddNew", Album(album), "btnSave", File("txtPosterImage", "p.png"));
            await Form(b, "btnAddSong", F("txtSelectAlbum", album, "txtSongName", song, "txtPlayLink120", "a", "txtPlayLink320", "b"), "btnSaveSong");
            object albumId = Sql("SELECT pkAlbumID FROM tblAlbum WHERE varAlbumName = @p0", album);
            // A fresh Browser has no administrator session, so the album and song must show on the
            // public page.
            string html = await new Browser().Get("SongsPost.aspx?ID=" + albumId);
            Assert.Contains(album, html);
            Assert.Contains(song, html);

            Sql("INSERT INTO tblSong (fkAlbumID, varSongName) VALUES (@p0, @p1)", albumId, gone);
            Sql("INSERT INTO tblAlbum (varAlbumName, dteReleaseDate) VALUES (@p0, '2000-01-01')", empty);
            // Reloading makes dgvSongs list the rows inserted directly above.
            await b.Get("Administrator/MaintainSongs.aspx");
            // Album on the song's row opens its album. Only txtDirector is posted, so the asserted
            // singer and category show that the other fields kept their saved values.
            await Command(b, "dgvSongs", song, "Album");
            await b.PostBack(F("txtDirector", "New"), "btnSave");
            Assert.Equal("New/S/Pakistani", Sql("SELECT concat_ws('/', varMusicDirector, varSinger, varSongsCategory) FROM tblAlbum WHERE pkAlbumID = @p0", albumId));
            // Opening the song form does not turn the open album's save into an add.
            await b.PostBack(strButton: "btnAddSong");
            await b.PostBack(F("txtSinger", "New"), "btnSave");
            Assert.Equal("New/New", Sql("SELECT concat_ws('/', varMusicDirector, varSinger) FROM tblAlbum WHERE pkAlbumID = @p0", albumId));
            // A count of 1 shows that both saves edited the album rather than adding a second one.
            Assert.Equal(1L, Count("tblAlbum", "varAlbumName", album));
            // Renaming the song must keep its album and play link, checked by the join on the new
            // name.
            await Command(b, "dgvSongs", song, "Song");
            await b.PostBack(F("txtSongName", song + "x"), "btnSaveSong");
            Assert.Equal(album + "/a", Sql("SELECT concat_ws('/', varAlbumName, varPlayLink120) FROM tblSong JOIN tblAlbum ON pkAlbumID = fkAlbumID " +
                "WHERE varSongName = @p0", song + "x"));

            // Afterwards tblSong holds only the renamed song for this album, because the row
            // inserted as gone is removed.
            await Delete(b, gone);
            Assert.Equal(1L, Count("tblSong", "fkAlbumID", albumId));
            // An album without songs: Song has nothing to open, Album still opens the album.
            await Command(b, "dgvSongs", empty, "Song");
            await Command(b, "dgvSongs", empty, "Album");
            // The value attribute shows the album form was filled with the empty album's name.
            Assert.Contains("value=\"" + empty + "\"", b.Html);
        }

        [Fact]
        public async Task DramaAddEditAndDelete()
        {
            string channel = Db.Unique("Channel"), drama = Db.Unique("Drama"), episode = Db.Unique("E"), gone = Db.Unique("E"), empty = Db.Unique("Drama");
            Browser b = await Open("MaintainDrama.aspx");
            // A channel logo named .aspx is refused with a message and no row is stored. The same
            // post with a .png name then stores the channel.
            await Form(b, "btnAddChannel", F("txtChannelAdd", channel), "pnlAddChannelbtnSave", File("txtChannelLogo", "l.aspx"));
            Assert.Contains("Only image files can be uploaded", b.Html);
            Assert.Equal(0L, Count("tblDramaChannel", "varChannelName", channel));
            await Form(b, "btnAddChannel", F("txtChannelAdd", channel), "pnlAddChannelbtnSave", File("txtChannelLogo", "l.png"));
            object channelId = Sql("SELECT pkDramaChannelID FROM tblDramaChannel WHERE varChannelName = @p0", channel);
            // The drama form picks the channel by its id, while the song form picked the album by
            // name.
            Dictionary<string, string> fields = F("txtChannelSelect", channelId.ToString(), "txtDramaAdd", drama, "txtMetaTitle", "M", "txtMetaDescription", "D",
                "txtMetaKeyword", "K", "txtDescription", "Desc", "txtReleaseDate", "2000-01-01");
            // The same check applies to the drama image: the .aspx name is refused before the .png
            // one is saved.
            await Form(b, "btnAddDrama", fields, "pnlAddDramabtnSave", File("txtDramaImage", "d.aspx"));
            Assert.Contains("Only image files can be uploaded", b.Html);
            Assert.Equal(0L, Count("tblDrama", "varDramaName", drama));
            await Form(b, "btnAddDrama", fields, "pnlAddDramabtnSave", File("txtDramaImage", "d.png"));
            object dramaId = Sql("SELECT pkDramaID FROM tblDrama WHERE varDramaName = @p0", drama);
            await Form(b, "btnAddEpisode", F("txtDramaSelect", dramaId.ToString(), "txtEpisodeDate", "2020-02-03", "txtEpisodeNumber", episode,
                "txtEpisodeLink", "link", "txtEpisodeMetaTitle", "meta"), "pnlAddEpisodebtnSave");
            // On the public side, the channel page lists the drama by CID, and the drama page
            // shows the drama and its episode.
            Assert.Contains(drama, await new Browser().Get("DramaTv.aspx?CID=" + channelId));
            string html = await new Browser().Get("DramasPost.aspx?fID=" + dramaId);
            Assert.Contains(drama, html);
            Assert.Contains(episode, html);

            // Adds an extra episode to delete and a drama with no episodes, both outside the page.
            Sql("INSERT INTO tblDramaEpisode (fkDramaID, dteEpisodeDate, varEpisodeNumber, varEpisodeEmbedLink) VALUES (@p0, '2020-01-01', @p1, '')", dramaId, gone);
            Sql("INSERT INTO tblDrama (fkDramaChannelID, varDramaName) VALUES (@p0, @p1)", channelId, empty);
            await b.Get("Administrator/MaintainDrama.aspx");
            // Drama on the episode's row opens the drama. The assertion checks that only the
            // keyword changed, while the description, release date and channel stayed.
            await Command(b, "dgvDrama", episode, "Drama");
            await b.PostBack(F("txtMetaKeyword", "New"), "pnlAddDramabtnSave");
            Assert.Equal("New/Desc/2000-01-01/" + channelId, Sql("SELECT concat_ws('/', varDramaMetaKeyWord, varDescription, dteReleaseDate, fkDramaChannelID) " +
                "FROM tblDrama WHERE pkDramaID = @p0", dramaId));
            // Episode on the same row opens the episode. Changing its link must keep its date and
            // its drama.
            await Command(b, "dgvDrama", episode, "Episode");
            await b.PostBack(F("txtEpisodeLink", "New"), "pnlAddEpisodebtnSave");
            Assert.Equal("New/2020-02-03/" + dramaId, Sql("SELECT concat_ws('/', varEpisodeEmbedLink, dteEpisodeDate, fkDramaID) FROM tblDramaEpisode " +
                "WHERE varEpisodeNumber = @p0", episode));
            // Opening another form does not turn the open drama's or episode's save into an add.
            await b.PostBack(strButton: "btnAddChannel");
            // Both saves follow the btnAddChannel click, and the join checks that each edit landed
            // on the existing drama and episode.
            await b.PostBack(F("txtMetaKeyword", "Newer"), "pnlAddDramabtnSave");
            await b.PostBack(F("txtEpisodeLink", "Newer"), "pnlAddEpisodebtnSave");
            Assert.Equal("Newer/Newer", Sql("SELECT concat_ws('/', varDramaMetaKeyWord, varEpisodeEmbedLink) FROM tblDrama JOIN tblDramaEpisode ON fkDramaID = pkDramaID " +
                "WHERE varEpisodeNumber = @p0", episode));
            // One drama and one episode with these names means neither save added a row.
            Assert.Equal(1L, Count("tblDrama", "varDramaName", drama));
            Assert.Equal(1L, Count("tblDramaEpisode", "varEpisodeNumber", episode));

            // Removing gone leaves only the episode added through the form for this drama.
            await Delete(b, gone);
            Assert.Equal(1L, Count("tblDramaEpisode", "fkDramaID", dramaId));
            await Command(b, "dgvDrama", empty, "Episode");
            await Command(b, "dgvDrama", empty, "Drama");
            Assert.Contains("value=\"" + empty + "\"", b.Html);
        }

        [Fact]
        public async Task CartoonAddEditDeleteAndPaging()
        {
            string cartoon = Db.Unique("Cartoon"), episode = Db.Unique("Episode"), gone = Db.Unique("Episode"), empty = Db.Unique("Cartoon");
            Browser b = await Open("MaintainCartoon.aspx");
            await Form(b, "btnAddNewCartoon", F("txtCartoonTitle", cartoon, "txtMetaTitle", "M", "txtMetaDescription", "D", "txtMetaKeyword", "K",
                "txtDescription", "Desc"), "btnAddCartoonSave", File("txtImage", "c.png"));
            object cartoonId = Sql("SELECT pkCartoonID FROM tblCartoon WHERE varCartoonName = @p0", cartoon);
            await Form(b, "btnAddEpisode", F("txtSelectCartoon", cartoonId.ToString(), "txtEpisodeTitle", episode, "txtEpisodeMetaTitle", "M",
                "txtEpisodeMetaDescription", "D", "txtEpisodeMetaKeyword", "K", "txtEpisodeDate", "2020-02-03", "txtEpisodeLink", "link"), "btnAddEpisodeSave");
            string html = await new Browser().Get("CartoonPost.aspx?ID=" + cartoonId);
            Assert.Contains(cartoon, html);
            Assert.Contains(episode, html);

            Sql("INSERT INTO tblCartoonEpisode (fkCartoonID, varEpisodeTitle, dteEpisodeDate) VALUES (@p0, @p1, '2020-01-01')", cartoonId, gone);
            // generate_series adds 100 unnamed episodes to the cartoon, so dgvCartoon holds far
            // more rows than one page.
            Sql("INSERT INTO tblCartoonEpisode (fkCartoonID, dteEpisodeDate) SELECT @p0, '2000-01-01' FROM generate_series(1, 100)", cartoonId);
            Sql("INSERT INTO tblCartoon (varCartoonName) VALUES (@p0)", empty);
            await b.Get("Administrator/MaintainCartoon.aspx");
            // Cartoon opens from the episode's row. Posting only txtMetaTitle must keep the
            // description and keyword.
            await Command(b, "dgvCartoon", episode, "Cartoon");
            await b.PostBack(F("txtMetaTitle", "New"), "btnAddCartoonSave");
            Assert.Equal("New/Desc/K", Sql("SELECT concat_ws('/', varMetaTitle, varDescription, varMetaKeyWord) FROM tblCartoon WHERE pkCartoonID = @p0", cartoonId));
            await Command(b, "dgvCartoon", episode, "Episode");
            // A blank link is refused with the Episode Link message. The next post, with a link,
            // saves over the same episode.
            await b.PostBack(F("txtEpisodeLink", ""), "btnAddEpisodeSave");
            Assert.Contains("<br />Episode Link is Required", b.Html);
            await b.PostBack(F("txtEpisodeLink", "New"), "btnAddEpisodeSave");
            Assert.Equal("New/2020-02-03/" + cartoonId, Sql("SELECT concat_ws('/', varEpisodeLink, dteEpisodeDate, fkCartoonID) FROM tblCartoonEpisode " +
                "WHERE varEpisodeTitle = @p0", episode));
            // Opening the episode form does not turn the open cartoon's save into an add.
            await b.PostBack(strButton: "btnAddEpisode");
            // The cartoon save still updates after btnAddEpisode, and the count of 1 shows no
            // second cartoon was added.
            await b.PostBack(F("txtMetaTitle", "Newer"), "btnAddCartoonSave");
            Assert.Equal("Newer", Sql("SELECT varMetaTitle FROM tblCartoon WHERE pkCartoonID = @p0", cartoonId));
            Assert.Equal(1L, Count("tblCartoon", "varCartoonName", cartoon));

            await Delete(b, gone);
            // The cartoon had 102 episodes: the named one, gone and the 100 inserted. Deleting
            // gone leaves 101.
            Assert.Equal(101L, Count("tblCartoonEpisode", "fkCartoonID", cartoonId));
            await Command(b, "dgvCartoon", empty, "Episode");
            await Command(b, "dgvCartoon", empty, "Cartoon");
            Assert.Contains("value=\"" + empty + "\"", b.Html);
            // Over ten pages: the pager's "..." carries page number 11, more than a page has rows.
            await b.PostBack(strEventTarget: "ctl00$Body$dgvCartoon", strEventArgument: "Page$11");
            // After the postback, the page still shows a pager link for page 10.
            Assert.Contains("Page$10", b.Html);
        }

        [Fact]
        public async Task SaveListsEachMissingFieldAndUploadsMustBeImages()
        {
            string album = Db.Unique("Album"), cartoon = Db.Unique("Cartoon");
            Browser b = await Open("MaintainSongs.aspx");
            // The expected counts of missing fields are 4 for a song and 11 for an album.
            await Errors(b, "btnAddSong", "btnSaveSong", 4);
            await Errors(b, "btnAddNew", "btnSave", 11);
            // Both names are refused even though the bytes are the same PNG, and no album is
            // stored.
            foreach (string name in new[] { "p.txt", "p.svg" })
            {
                // Posts to btnSave without pressing btnAddNew again, right after the empty save,
                // with every text field filled so that only the poster is wrong.
                await b.PostBack(Album(album), "btnSave", objFiles: File("txtPosterImage", name));
                Assert.Contains("Poster Image must be an image file", b.Html);
                Assert.Equal(0L, Count("tblAlbum", "varAlbumName", album));
            }

            await b.Get("Administrator/MaintainDrama.aspx");
            // The drama page expects 2 missing fields for a channel, 7 for a drama and 5 for an
            // episode.
            await Errors(b, "btnAddChannel", "pnlAddChannelbtnSave", 2);
            await Errors(b, "btnAddDrama", "pnlAddDramabtnSave", 7);
            await Errors(b, "btnAddEpisode", "pnlAddEpisodebtnSave", 5);

            await b.Get("Administrator/MaintainCartoon.aspx");
            // On the cartoon page, an episode expects 5 missing fields and a cartoon 3. A cartoon
            // with a title and description but a .txt image is then refused and not stored.
            await Errors(b, "btnAddEpisode", "btnAddEpisodeSave", 5);
            await Errors(b, "btnAddNewCartoon", "btnAddCartoonSave", 3);
            await b.PostBack(F("txtCartoonTitle", cartoon, "txtDescription", "Desc"), "btnAddCartoonSave", objFiles: File("txtImage", "c.txt"));
            Assert.Contains("Cartoon Image must be an image file", b.Html);
            Assert.Equal(0L, Count("tblCartoon", "varCartoonName", cartoon));
        }
    }
}
