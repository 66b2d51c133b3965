-- GEM_DB.dat, the database template: VELVATEC.csproj builds it with the sqlite3 CLI as a file of the Jet stand-in
-- (stubs/Jet). No database password. bit columns read back as Boolean, datetime as DateTime, int as Int32.
create table tblLink(link_id varchar(20) collate nocase primary key, link_desc varchar(50), com_port int not null,
	port_ok bit not null default 0, sel bit not null default 0);
create table tblCtrller(link_id varchar(20) collate nocase not null, ctrl_id int not null, ctrl_desc varchar(50),
	entry_mode int not null default 0, globa_pwd bigint not null default 0, opl_alarm int not null default 0,
	ab_alarm int not null default 0, over_time int not null default 0, open_time int not null default 0,
	tz_pwd int not null default 0, tz_lock int not null default 0, tz_alarm int not null default 0,
	sys_pwd bigint not null default 0, ctrl_ok int not null default 0, sel int not null default 0,
	primary key(link_id, ctrl_id));
create table tblCtrlTimeZone(link_id varchar(20) collate nocase not null, ctrl_id int not null, tz_type int not null,
	tz_index int not null, start_tz varchar(4), end_tz varchar(4), primary key(link_id, ctrl_id, tz_type, tz_index));
-- a controller's time zones go with it (a cascading relationship in Access)
create trigger tblCtrller_delete after delete on tblCtrller begin
	delete from tblCtrlTimeZone where link_id = old.link_id and ctrl_id = old.ctrl_id;
end;
create table tblDoorGroup(door_cod varchar(20) collate nocase primary key, group_desc varchar(50));
create table tblDoorGroupDtl(door_cod varchar(20) collate nocase not null, link_id varchar(20) collate nocase not null,
	ctrl_id int not null, sel int not null default 0, primary key(door_cod, link_id, ctrl_id));
create table tblCardHolder(link_id varchar(20) collate nocase not null, ctrl_id int not null,
	card_no varchar(20) collate nocase not null, emp_no varchar(50) collate nocase, card_status int not null default 0,
	door_cod varchar(20) collate nocase, card_type int not null default 0, seq int not null default 0,
	primary key(link_id, ctrl_id, card_no, card_type));
create table tblUser(user_id varchar(20) collate nocase primary key, pwd varchar(50));
create table tblEntryRec(link_id varchar(20) collate nocase, ctrl_id int, card_no varchar(20) collate nocase,
	emp_no varchar(50) collate nocase, entry_dt datetime, reader int, io_status int);
create table tblEvent(link_id varchar(20) collate nocase, ctrl_id int, event_code int, occur_time datetime);
-- the first user: admin, password admin (Security.EncryptDES("admin", "DES_KEY_PLACEHOLDER"))
insert into tblUser(user_id, pwd) values('admin', 'aKi42DB2A2A=');
