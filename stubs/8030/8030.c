/*
 * Stand-in for 8030.dll, the vendor's serial-port DLL, and for the door controllers on the COM ports.
 * Built into lib8030.so beside VELVATEC.exe; Mono loads it for [DllImport("8030.dll")] in VELVATECComm.
 * Exports the 26 functions VELVATECComm declares (cdecl, its layouts, bool as a 4-byte int) and answers
 * with its status letters. What the controllers are and hold lives in one text file, read and written
 * on every call: $VELVATEC_8030_FILE, or 8030.txt beside this library. README.md describes its lines.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

typedef unsigned char u8;
typedef unsigned short u16;
typedef unsigned long long u64;
typedef struct { char port[4], id[4]; } CommData;
typedef struct { char t[5]; } TimeZone;
typedef struct { char t[17]; } SysTime;
typedef struct { u8 year, month, day, hour, minute, second, code, reader; u16 order; u64 value; } Record;

enum { S = 'S', W = 'W', V = 'V', M = 'M', E = 'E', N = 'N' };
enum { CLOCK, SYSPWD, MODE, LOCK, GPWD, AJAR, ABNORMAL, AJARTIME, TZPWD, TZLOCK, TZALARM, NKEY };
static const char *key[NKEY] = { "clock", "syspwd", "mode", "lock", "gpwd", "ajar", "abnormal", "ajartime", "tzpwd", "tzlock", "tzalarm" };
static const long long factory[NKEY] = { 0, 0, 0, 3, 0, 0, 0, 10, 0, 0, 0 };
enum { MAX_EVENT = 200, MAX_ENTRY = 4000 };

struct Ctrl { int port, id; long long v[NKEY]; };
/* kind: 'c' card (type 0 master, 1 user, 2 password; slot), 't' time zone (type, slot = index, start, end),
   'r' waiting record (type 1 event, 2 entry; when, code, reader, slot, value), 'p' card presented at a reader */
struct Item { char kind; int port, id, type, slot, start, end, code, reader; u64 value; char when[20]; };

static int nport, ports[256], nctrl, nitem, found;
static struct Ctrl ctrls[256];
static struct Item *items;

static const char *path(void)
{
	static char buf[4096];
	const char *env = getenv("VELVATEC_8030_FILE");
	Dl_info info;
	if (env && *env)
		return env;
	dladdr((void *)path, &info);
	snprintf(buf, sizeof buf - 9, "%s", info.dli_fname);
	strcpy(strrchr(buf, '/') ? strrchr(buf, '/') + 1 : buf, "8030.txt");
	return buf;
}

static struct Item *add(char kind, int port, int id, int type, int slot)
{
	struct Item *it;
	items = realloc(items, (nitem + 1) * sizeof *items);
	it = memset(&items[nitem++], 0, sizeof *items);
	it->kind = kind; it->port = port; it->id = id; it->type = type; it->slot = slot;
	return it;
}

/* Whether an item is of that kind and held by that controller. */
static int held(struct Item *it, char kind, struct Ctrl *c)
{
	return it->kind == kind && it->port == c->port && it->id == c->id;
}

/* The first item of a kind and type held by a controller, with that slot when bySlot, else that value. */
static struct Item *get(char kind, struct Ctrl *c, int type, int slot, u64 value, int bySlot)
{
	for (int i = 0; i < nitem; i++)
		if (held(&items[i], kind, c) && items[i].type == type && (bySlot ? items[i].slot == slot : items[i].value == value))
			return &items[i];
	return NULL;
}

/* Forgets a controller's items of a kind: of every type when type < 0. */
static void drop(char kind, struct Ctrl *c, int type)
{
	for (int i = 0; i < nitem; i++)
		if (held(&items[i], kind, c) && (type < 0 || items[i].type == type))
			items[i].kind = 0;
}

static int count(char kind, struct Ctrl *c, int type)
{
	int n = 0;
	for (int i = 0; i < nitem; i++)
		n += held(&items[i], kind, c) && items[i].type == type;
	return n;
}

static struct Ctrl *ctrl(int port, int id)
{
	for (int i = 0; i < nctrl; i++)
		if (ctrls[i].port == port && ctrls[i].id == id)
			return &ctrls[i];
	return NULL;
}

/* A new waiting record stamped with the controller's clock; dropped when the controller's memory is full. */
static struct Item *record(struct Ctrl *c, int type, int code)
{
	time_t t = time(NULL) + c->v[CLOCK];
	struct Item *it;
	if (count('r', c, type) >= (type == 1 ? MAX_EVENT : MAX_ENTRY))
		return NULL;
	it = add('r', c->port, c->id, type, 0);
	strftime(it->when, sizeof it->when, "%Y-%m-%d %H:%M:%S", localtime(&t));
	it->code = code;
	return it;
}

static void load(void)
{
	char line[512], word[16], date[11], clock[9];
	int port, id, n;
	FILE *f = fopen(path(), "r");
	nport = nctrl = nitem = 0;
	found = f != NULL;
	while (f && fgets(line, sizeof line, f)) {
		struct Item *it;
		if (strchr(line, '#'))
			*strchr(line, '#') = 0;
		n = 0;
		if (sscanf(line, "%15s %d %d %n", word, &port, &id, &n) < 2)
			continue;
		if (!strcmp(word, "port"))
			ports[nport++] = port;
		else if (!strcmp(word, "ctrl") && n) {
			struct Ctrl *c = &ctrls[nctrl++];
			c->port = port; c->id = id;
			memcpy(c->v, factory, sizeof factory);
			for (char *t = strtok(line + n, " \t\r\n"); t; t = strtok(NULL, " \t\r\n"))
				for (int k = 0; k < NKEY; k++)
					if (!strncmp(t, key[k], strlen(key[k])) && t[strlen(key[k])] == '=')
						c->v[k] = atoll(t + strlen(key[k]) + 1);
		} else if (n && strchr("ctrp", word[0])) {
			it = add(word[0], port, id, 0, 0);
			it->reader = 1;
			if (word[0] == 'c')
				sscanf(line + n, "%d %d %llu", &it->type, &it->slot, &it->value);
			else if (word[0] == 't')
				sscanf(line + n, "%d %d %d %d", &it->type, &it->slot, &it->start, &it->end);
			else if (word[0] == 'p')
				sscanf(line + n, "%llu %d", &it->value, &it->reader);
			else if (sscanf(line + n, "%d %10s %8s %d %d %d %llu", &it->type, date, clock, &it->code, &it->reader, &it->slot, &it->value) == 7)
				snprintf(it->when, sizeof it->when, "%s %s", date, clock);
		}
	}
	if (f)
		fclose(f);
	/* A presented card becomes an entry record: status 1 when the controller holds the card, else 2. */
	for (int i = 0; i < nitem; i++) {
		struct Ctrl *c = ctrl(items[i].port, items[i].id);
		struct Item p = items[i], *card, *it;
		if (p.kind != 'p' || !c)
			continue;
		items[i].kind = 0;
		card = get('c', c, 1, 0, p.value, 0);
		if (!card)
			card = get('c', c, 0, 0, p.value, 0);
		if ((it = record(c, 2, card ? 1 : 2))) {
			it->reader = p.reader; it->slot = card ? card->slot : 0; it->value = p.value;
		}
	}
}

static u16 done(u16 status)
{
	FILE *f = found ? fopen(path(), "w") : NULL;
	if (!f)
		return status;
	fprintf(f, "# 8030.dll stand-in: COM ports, controllers and what they hold (README.md: device stand-in)\n");
	for (int i = 0; i < nport; i++)
		fprintf(f, "port %d\n", ports[i]);
	for (int i = 0; i < nctrl; i++) {
		fprintf(f, "ctrl %d %d", ctrls[i].port, ctrls[i].id);
		for (int k = 0; k < NKEY; k++)
			fprintf(f, " %s=%lld", key[k], ctrls[i].v[k]);
		fprintf(f, "\n");
	}
	for (int i = 0; i < nitem; i++) {
		struct Item *it = &items[i];
		if (it->kind == 'c')
			fprintf(f, "card %d %d %d %d %llu\n", it->port, it->id, it->type, it->slot, it->value);
		else if (it->kind == 't')
			fprintf(f, "tz %d %d %d %d %04d %04d\n", it->port, it->id, it->type, it->slot, it->start, it->end);
		else if (it->kind == 'r')
			fprintf(f, "record %d %d %d %s %d %d %d %llu\n", it->port, it->id, it->type, it->when, it->code, it->reader, it->slot, it->value);
		else if (it->kind == 'p')
			fprintf(f, "present %d %d %llu %d\n", it->port, it->id, it->value, it->reader);
	}
	fclose(f);
	return status;
}

/* Reads the file and finds the addressed controller; one not in the file does not answer. */
#define CTRL struct Ctrl *c; load(); if (!(c = ctrl(atoi(cd->port), atoi(cd->id)))) return done(W)

static u16 port(u8 comport)
{
	load();
	for (int i = 0; i < nport; i++)
		if (ports[i] == comport)
			return done(S);
	return done(W);
}

u16 OpenComport(u8 comport) { return port(comport); }
u16 CloseComport(u8 comport) { return port(comport); }

u16 SetReaderTime(CommData *cd, SysTime *rd_time)
{
	struct tm tm = { 0 };
	CTRL;
	if (sscanf(rd_time->t, "%4d%2d%2d%*2d%2d%2d%2d", &tm.tm_year, &tm.tm_mon, &tm.tm_mday, &tm.tm_hour, &tm.tm_min, &tm.tm_sec) != 6)
		return done(V);
	tm.tm_year -= 1900; tm.tm_mon--; tm.tm_isdst = -1;
	c->v[CLOCK] = mktime(&tm) - time(NULL);
	return done(S);
}

u16 ReqReaderTime(CommData *cd, SysTime *rd_time)
{
	time_t t;
	struct tm tm;
	CTRL;
	t = time(NULL) + c->v[CLOCK];
	localtime_r(&t, &tm);
	snprintf(rd_time->t, sizeof rd_time->t, "%04d%02d%02d%02d%02d%02d%02d", tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday,
		tm.tm_wday ? tm.tm_wday : 7, tm.tm_hour, tm.tm_min, tm.tm_sec);
	return done(S);
}

u16 ChangeMasterPwd(CommData *cd, unsigned old_pwd, unsigned new_pwd)
{
	CTRL;
	if (c->v[SYSPWD] != old_pwd)
		return done(V);
	c->v[SYSPWD] = new_pwd;
	return done(S);
}

/* The op mode travels as the digit '1' to '5' and is kept as 0 to 4. */
u16 SetCardPwdOpMode(CommData *cd, u8 op_mode)
{
	CTRL;
	if (op_mode < '1' || op_mode > '5')
		return done(V);
	c->v[MODE] = op_mode - '1';
	return done(S);
}

u16 ReqCardPwdOpMode(CommData *cd, u8 *op_mode) { CTRL; *op_mode = '1' + c->v[MODE]; return done(S); }

/* Clears the cards, passwords and time zones and restores the settings; the system password, the clock
   and the waiting records stay. */
u16 ResetParamToFactory(CommData *cd)
{
	CTRL;
	memcpy(c->v + MODE, factory + MODE, sizeof factory - MODE * sizeof *factory);
	drop('c', c, -1);
	drop('t', c, -1);
	return done(S);
}

u16 SetLockOpenTime(CommData *cd, u8 t) { CTRL; c->v[LOCK] = t; return done(S); }
u16 ReqLockOpenTime(CommData *cd, u8 *t) { CTRL; *t = c->v[LOCK]; return done(S); }
u16 SetGlobalPwd(CommData *cd, unsigned pwd) { CTRL; c->v[GPWD] = pwd; return done(S); }
u16 ReqGlobalPwd(CommData *cd, unsigned *pwd) { CTRL; *pwd = c->v[GPWD]; return done(S); }

u16 SetTimeZone(CommData *cd, u8 tz_name, u8 tz_index, TimeZone *start, TimeZone *end)
{
	struct Item *it;
	CTRL;
	if (!(it = get('t', c, tz_name, tz_index, 0, 1)))
		it = add('t', c->port, c->id, tz_name, tz_index);
	it->start = atoi(start->t);
	it->end = atoi(end->t);
	return done(S);
}

u16 ReqTimeZone(CommData *cd, u8 tz_name, u8 tz_index, TimeZone *start, TimeZone *end)
{
	struct Item *it;
	CTRL;
	it = get('t', c, tz_name, tz_index, 0, 1);
	snprintf(start->t, sizeof start->t, "%04d", it ? it->start : 0);
	snprintf(end->t, sizeof end->t, "%04d", it ? it->end : 0);
	return done(S);
}

u16 SetTimeZoneEn(CommData *cd, int pwd_en, int lock_en, int alarm_en)
{
	CTRL;
	c->v[TZPWD] = pwd_en; c->v[TZLOCK] = lock_en; c->v[TZALARM] = alarm_en;
	return done(S);
}

u16 ReqTimeZoneEn(CommData *cd, int *pwd_en, int *lock_en, int *alarm_en)
{
	CTRL;
	*pwd_en = c->v[TZPWD]; *lock_en = c->v[TZLOCK]; *alarm_en = c->v[TZALARM];
	return done(S);
}

/* Type 0 master cards take the first free of 5 places; type 1 user cards go to slot 1-2000 and type 2
   passwords to slot 2001-2200 as sent, replacing what held that slot or that value. */
u16 AddCardOrPwd(CommData *cd, u8 type, short order, u64 value)
{
	struct Item *it;
	int slot = order;
	CTRL;
	if (type > 2 || (type == 1 && (slot < 1 || slot > 2000)) || (type == 2 && (slot < 2001 || slot > 2200)))
		return done(V);
	if (type == 0 && (it = get('c', c, 0, 0, value, 0)))
		slot = it->slot;
	else if (type == 0)
		for (slot = 1; get('c', c, 0, slot, 0, 1); slot++)
			if (slot == 5)
				return done(M);
	while ((it = get('c', c, type, 0, value, 0)) || (it = get('c', c, type, slot, 0, 1)))
		it->kind = 0;
	add('c', c->port, c->id, type, slot)->value = value;
	return done(S);
}

u16 ReqCardOrPwd(CommData *cd, u8 type, u64 value, u16 *order)
{
	struct Item *it;
	CTRL;
	if (!(it = get('c', c, type, 0, value, 0)))
		return done(N);
	*order = it->slot;
	return done(E);
}

u16 DelCardOrPwd(CommData *cd, u8 type, u64 value)
{
	struct Item *it;
	CTRL;
	if (!(it = get('c', c, type, 0, value, 0)))
		return done(N);
	it->kind = 0;
	return done(S);
}

u16 ReqCardAndPwdInf(CommData *cd, u8 *master_cnt, u16 *user_cnt, u8 *pwd_cnt)
{
	CTRL;
	*master_cnt = count('c', c, 0); *user_cnt = count('c', c, 1); *pwd_cnt = count('c', c, 2);
	return done(S);
}

u16 DelAllCardOrPwd(CommData *cd, u8 type) { CTRL; drop('c', c, type); return done(S); }

u16 SetAlarmParam(CommData *cd, int ajar_en, int abnormal_en, u8 ajar_time)
{
	CTRL;
	c->v[AJAR] = ajar_en; c->v[ABNORMAL] = abnormal_en; c->v[AJARTIME] = ajar_time;
	return done(S);
}

u16 ReqAlarmParam(CommData *cd, int *ajar_en, int *abnormal_en, u8 *ajar_time)
{
	CTRL;
	*ajar_en = c->v[AJAR]; *abnormal_en = c->v[ABNORMAL]; *ajar_time = c->v[AJARTIME];
	return done(S);
}

u16 ReqRecordCnt(CommData *cd, u8 *max_event, u16 *max_door, u8 *event_cnt, u16 *door_cnt)
{
	CTRL;
	*max_event = MAX_EVENT; *max_door = MAX_ENTRY; *event_cnt = count('r', c, 1); *door_cnt = count('r', c, 2);
	return done(S);
}

/* Hands out the oldest waiting record and forgets it; record type 0 when none waits. */
u16 GetRecord(CommData *cd, u8 *type, Record *rec)
{
	int y, mo, d, h, mi, s;
	CTRL;
	*type = 0;
	for (int i = 0; i < nitem; i++) {
		struct Item *it = &items[i];
		if (!held(it, 'r', c) || sscanf(it->when, "%d-%d-%d %d:%d:%d", &y, &mo, &d, &h, &mi, &s) != 6)
			continue;
		*type = it->type;
		*rec = (Record){ y - 2000, mo, d, h, mi, s, it->code, it->reader, it->slot, it->value };
		it->kind = 0;
		break;
	}
	return done(S);
}

/* The door opens from the PC: an event record with code 1. */
u16 PcOpenDoor(CommData *cd) { CTRL; record(c, 1, 1); return done(S); }
