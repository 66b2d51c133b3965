-- resource.mdb, the language texts: VELVATEC.csproj builds it with the sqlite3 CLI (run in 001_VELVATEC) as a file
-- of the Jet stand-in (stubs/Jet), with the rows of display.txt (FormName, ID, Lang0-Lang2; the "other" language
-- Lang3 starts as the English text). Keyed by (FormName, ID) so that LangDBServer.UpdateDataSet can save edits.
create table display(ID varchar(50) not null, Lang0 text, Lang1 text, Lang2 text, Lang3 text,
	FormName varchar(50) not null, Display bit not null default 1, primary key(FormName, ID));
.mode ascii
.separator "\t" "\n"
.import db/display.txt display_txt
insert into display(ID, Lang0, Lang1, Lang2, Lang3, FormName, Display)
	select ID, Lang0, Lang1, Lang2, Lang2, FormName, 1 from display_txt;
drop table display_txt;
