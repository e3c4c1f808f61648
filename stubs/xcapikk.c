/*
 * Stand-in for the exerciser card's native library (xcapikk), which these machines lack.
 * It is no card and simulates no bus: each open session keeps the card's settings and memories
 * in memory, so that XCapi's own code runs. Every entry point returns 0 on success and one of
 * the error codes below otherwise; BestXErrorStringGet gives their texts.
 * Built as libxcapikk.dll.so beside the assembly that loads XCapi.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

enum { E_HANDLE = 100, E_PORT, E_PARAM, E_ADDRESS, E_LICENSE, E_FILE };

static const char *errors[] = {
  "invalid handle", "invalid port", "parameter out of range", "address or size out of range",
  "licence refused: the stand-in grants no licence", "file not written"
};

/* Property tables: lines by properties, with a host and a card copy. */
enum { T_BOARD, T_CTGEN, T_CTBEH, T_CTSPLIT, T_CIGEN, T_CIBEH, T_RIGEN, T_RIBLOCK, T_RIBEH,
       T_RTGEN, T_RTBEH, T_OBS, T_DECODER, T_TRACE, T_STATUS, T_COUNT };
#define LINES 256
#define PROPS 62
static const uint32_t dims[T_COUNT][2] = {
  { 1, 13 }, { 1, 6 }, { LINES, 9 }, { 10, 7 }, { 1, 19 }, { LINES, 17 }, { 1, 23 },
  { LINES, 14 }, { LINES, 10 }, { 1, 6 }, { LINES, 7 }, { 1, 57 }, { 10, 9 }, { 1, 16 }, { 1, 62 }
};
#define BIT(t) (1u << (t))
#define ALL_LINES UINT32_MAX
#define CT (BIT(T_CTGEN) | BIT(T_CTBEH) | BIT(T_CTSPLIT))
#define CI (BIT(T_CIGEN) | BIT(T_CIBEH))
#define RI (BIT(T_RIGEN) | BIT(T_RIBLOCK) | BIT(T_RIBEH))
#define RT (BIT(T_RTGEN) | BIT(T_RTBEH))
enum { HOST, CARD };
/* Configuration space: value, mask, and the value and mask the session opened with (all 0). */
enum { CONF_VALUE, CONF_MASK, CONF_VALUE_DEFAULT, CONF_MASK_DEFAULT };
#define DATAMEM 65536
#define DIRECTREGS 4096
#define TRACE_BYTES_PER_LINE 32
#define TRACE_WORDS (4096 * TRACE_BYTES_PER_LINE / 4)
#define TRC_RUNNING 27

typedef struct session {
  struct session *next;
  uint32_t handle, baud, core;
  const char *exerciser;
  char display[256], pattern[16][256];
  uint32_t table[2][T_COUNT][LINES][PROPS];
  uint32_t conf[4][64];
  uint8_t datamem[DATAMEM], direct[DIRECTREGS];
} session;

static session *sessions;
static uint32_t last_handle;

static session *find(uint32_t handle)
{
  session *s = sessions;
  while (s && s->handle != handle)
    s = s->next;
  return s;
}

#define SESSION(h) session *s = find(h); if (!s) return E_HANDLE

/* The host copy of one property of table t, or NULL when the line or property is out of range. */
static uint32_t *prop(session *s, int t, uint32_t line, uint32_t p)
{
  return line < dims[t][0] && p < dims[t][1] ? &s->table[HOST][t][line][p] : NULL;
}

static uint32_t tset(uint32_t h, int t, uint32_t line, uint32_t p, uint32_t val)
{
  SESSION(h);
  uint32_t *v = prop(s, t, line, p);
  if (!v)
    return E_PARAM;
  *v = val;
  return 0;
}

static uint32_t tget(uint32_t h, int t, uint32_t line, uint32_t p, uint32_t *val)
{
  SESSION(h);
  uint32_t *v = prop(s, t, line, p);
  if (!v)
    return E_PARAM;
  *val = *v;
  return 0;
}

/* Puts the host copies of the tables in mask back to defaults (0): one line, or ALL_LINES. */
static uint32_t tdefault(uint32_t h, uint32_t mask, uint32_t line)
{
  SESSION(h);
  for (int t = 0; t < T_COUNT; t++) {
    if (!(mask & BIT(t)))
      continue;
    if (line == ALL_LINES)
      memset(s->table[HOST][t], 0, sizeof s->table[HOST][t]);
    else if (line < dims[t][0])
      memset(s->table[HOST][t][line], 0, sizeof s->table[HOST][t][line]);
    else
      return E_PARAM;
  }
  return 0;
}

/* Copies the tables in mask from one copy to the other: Prog is HOST to CARD, Read CARD to HOST. */
static uint32_t tcopy(uint32_t h, uint32_t mask, int from)
{
  SESSION(h);
  for (int t = 0; t < T_COUNT; t++)
    if (mask & BIT(t))
      memcpy(s->table[!from][t], s->table[from][t], sizeof s->table[from][t]);
  return 0;
}

/* Writes each property of a one-line table, a line each, for the dumps. */
static void dumptable(FILE *f, session *s, int t, const char *name)
{
  for (uint32_t p = 0; p < dims[t][1]; p++)
    fprintf(f, "%s %u: %u\n", name, p, s->table[HOST][t][0][p]);
}

/* Leaves a malloc'ed copy of text where the caller's string was, for a ref String. */
static void setstring(char **out, const char *text)
{
  free(*out);
  *out = strdup(text);
}

char *BestXErrorStringGet(uint32_t code)
{
  char text[80];
  if (code >= E_HANDLE && code <= E_FILE)
    snprintf(text, sizeof text, "%s", errors[code - E_HANDLE]);
  else
    snprintf(text, sizeof text, "unknown error code %u", code);
  return strdup(text);
}

/* Sessions */

uint32_t BestXOpen(uint32_t *handle, uint32_t port, uint32_t portnum)
{
  (void)portnum;
  if (port != 2 && port != 5 && port != 6 && port != 7)
    return E_PORT;
  session *s = calloc(1, sizeof *s);
  if (!s)
    return E_PARAM;
  s->handle = ++last_handle;
  s->exerciser = "stopped";
  s->next = sessions;
  sessions = s;
  *handle = s->handle;
  return 0;
}

uint32_t BestXOpenAdv(uint32_t *handle, uint32_t port, uint32_t portnum, uint32_t **license,
                      uint32_t task, uint32_t softforce, const char *filename)
{
  (void)license; (void)softforce; (void)filename;
  if (task == 3)
    return E_LICENSE;
  if (task > 8)
    return E_PARAM;
  return BestXOpen(handle, port, portnum);
}

uint32_t BestXClose(uint32_t h)
{
  for (session **p = &sessions; *p; p = &(*p)->next) {
    if ((*p)->handle == h) {
      session *s = *p;
      *p = s->next;
      free(s);
      return 0;
    }
  }
  return E_HANDLE;
}

uint32_t BestXPing(uint32_t h) { SESSION(h); return 0; }
uint32_t BestXRS232BaudRateSet(uint32_t h, uint32_t rate) { SESSION(h); s->baud = rate; return 0; }

/* Settings: BestX<name>DefaultSet, Set, Get, Prog and Read over one table of one line. */
#define SETTINGS(name, t) \
  uint32_t BestX##name##DefaultSet(uint32_t h) { return tdefault(h, BIT(t), ALL_LINES); } \
  uint32_t BestX##name##Set(uint32_t h, uint32_t p, uint32_t v) { return tset(h, t, 0, p, v); } \
  uint32_t BestX##name##Get(uint32_t h, uint32_t p, uint32_t *v) { return tget(h, t, 0, p, v); } \
  uint32_t BestX##name##Prog(uint32_t h) { return tcopy(h, BIT(t), HOST); } \
  uint32_t BestX##name##Read(uint32_t h) { return tcopy(h, BIT(t), CARD); }

/* A 256-line memory: BestX<name>MemInit, DefaultSet, Get, Set, Prog and Read. */
#define MEMORY(name, t) \
  uint32_t BestX##name##MemInit(uint32_t h) { return tdefault(h, BIT(t), ALL_LINES); } \
  uint32_t BestX##name##DefaultSet(uint32_t h, uint32_t offset) { return tdefault(h, BIT(t), offset); } \
  uint32_t BestX##name##Get(uint32_t h, uint32_t offset, uint32_t p, uint32_t *v) { return tget(h, t, offset, p, v); } \
  uint32_t BestX##name##Set(uint32_t h, uint32_t offset, uint32_t p, uint32_t v) { return tset(h, t, offset, p, v); } \
  uint32_t BestX##name##Prog(uint32_t h) { return tcopy(h, BIT(t), HOST); } \
  uint32_t BestX##name##Read(uint32_t h, uint32_t option) { (void)option; return tcopy(h, BIT(t), CARD); }

/* An exerciser area: BestX<name>Prog and Read over all its tables. */
#define AREA(name, mask) \
  uint32_t BestX##name##Prog(uint32_t h) { return tcopy(h, mask, HOST); } \
  uint32_t BestX##name##Read(uint32_t h) { return tcopy(h, mask, CARD); }

SETTINGS(Board, T_BOARD)

/* Exerciser settings */

SETTINGS(CTGen, T_CTGEN)
MEMORY(CTBeh, T_CTBEH)
uint32_t BestXCTSplitCondDefaultSet(uint32_t h, uint32_t dec) { return tdefault(h, BIT(T_CTSPLIT), dec); }
uint32_t BestXCTSplitCondSet(uint32_t h, uint32_t dec, uint32_t p, uint32_t v) { return tset(h, T_CTSPLIT, dec, p, v); }
uint32_t BestXCTSplitCondGet(uint32_t h, uint32_t dec, uint32_t p, uint32_t *v) { return tget(h, T_CTSPLIT, dec, p, v); }
uint32_t BestXCTSplitCondProg(uint32_t h) { return tcopy(h, BIT(T_CTSPLIT), HOST); }
uint32_t BestXCTSplitCondRead(uint32_t h) { return tcopy(h, BIT(T_CTSPLIT), CARD); }
AREA(CT, CT)

SETTINGS(CIGen, T_CIGEN)
MEMORY(CIBeh, T_CIBEH)
AREA(CI, CI)

SETTINGS(RIGen, T_RIGEN)
MEMORY(RIBlock, T_RIBLOCK)
MEMORY(RIBeh, T_RIBEH)
AREA(RI, RI)

SETTINGS(RTGen, T_RTGEN)
MEMORY(RTBeh, T_RTBEH)
AREA(RT, RT)

uint32_t BestXExerciserDefaultSet(uint32_t h) { return tdefault(h, CT | CI | RI | RT, ALL_LINES); }
uint32_t BestXExerciserProg(uint32_t h) { return tcopy(h, CT | CI | RI | RT, HOST); }
uint32_t BestXExerciserRead(uint32_t h, uint32_t option) { (void)option; return tcopy(h, CT | CI | RI | RT, CARD); }

/* Target decoders */

uint32_t BestXTDecoderDefaultSet(uint32_t h) { return tdefault(h, BIT(T_DECODER), ALL_LINES); }
uint32_t BestXTDecoderSet(uint32_t h, uint32_t dec, uint32_t p, uint32_t v) { return tset(h, T_DECODER, dec, p, v); }
uint32_t BestXTDecoderGet(uint32_t h, uint32_t dec, uint32_t p, uint32_t *v) { return tget(h, T_DECODER, dec, p, v); }

uint32_t BestXTDecoderAllSet(uint32_t h, uint32_t dec, uint32_t location, uint32_t size, uint32_t prefetch,
                             uint32_t baselo, uint32_t basehi, uint32_t resource, uint32_t resbase,
                             uint32_t ressize, uint32_t compare)
{
  /* In the order of the decoder properties: SIZE, PREFETCH, LOCATION, BASEADDR, ... */
  uint32_t v[] = { size, prefetch, location, baselo, basehi, resource, resbase, ressize, compare };
  for (uint32_t p = 0; p < sizeof v / sizeof v[0]; p++) {
    uint32_t e = tset(h, T_DECODER, dec, p, v[p]);
    if (e)
      return e;
  }
  return 0;
}

/* Configuration space: 64 registers at byte offsets 0 to 252. */

static uint32_t confreg(uint32_t h, int which, uint32_t offset, uint32_t *val, int write)
{
  SESSION(h);
  if (offset % 4 || offset / 4 >= 64)
    return E_ADDRESS;
  if (write)
    s->conf[which][offset / 4] = *val;
  else
    *val = s->conf[which][offset / 4];
  return 0;
}

uint32_t BestXConfRegSet(uint32_t h, uint32_t offset, uint32_t v) { return confreg(h, CONF_VALUE, offset, &v, 1); }
uint32_t BestXConfRegGet(uint32_t h, uint32_t offset, uint32_t *v) { return confreg(h, CONF_VALUE, offset, v, 0); }
uint32_t BestXConfRegMaskSet(uint32_t h, uint32_t offset, uint32_t v) { return confreg(h, CONF_MASK, offset, &v, 1); }
uint32_t BestXConfRegMaskGet(uint32_t h, uint32_t offset, uint32_t *v) { return confreg(h, CONF_MASK, offset, v, 0); }
uint32_t BestXConfRegDefaultGet(uint32_t h, uint32_t offset, uint32_t *v) { return confreg(h, CONF_VALUE_DEFAULT, offset, v, 0); }
uint32_t BestXConfRegMaskDefaultGet(uint32_t h, uint32_t offset, uint32_t *v) { return confreg(h, CONF_MASK_DEFAULT, offset, v, 0); }

/* Data memory */

static uint32_t datamem(uint32_t h, uint32_t address, uint32_t n, uint8_t *data, int write)
{
  SESSION(h);
  if ((uint64_t)address + n > DATAMEM)
    return E_ADDRESS;
  if (write)
    memcpy(s->datamem + address, data, n);
  else
    memcpy(data, s->datamem + address, n);
  return 0;
}

uint32_t BestXDataMemInit(uint32_t h) { SESSION(h); memset(s->datamem, 0, DATAMEM); return 0; }
uint32_t BestXDataMemWrite(uint32_t h, uint32_t address, uint32_t n, uint8_t *data) { return datamem(h, address, n, data, 1); }
uint32_t BestXDataMemRead(uint32_t h, uint32_t address, uint32_t n, uint8_t *data) { return datamem(h, address, n, data, 0); }

/* Direct registers: a byte space, values stored little-endian. */

static uint32_t directreg(uint32_t h, uint32_t address, uint32_t size, uint32_t *val, int write)
{
  SESSION(h);
  if (size != 1 && size != 2 && size != 4)
    return E_PARAM;
  if ((uint64_t)address + size > DIRECTREGS)
    return E_ADDRESS;
  if (!write)
    *val = 0;
  for (uint32_t i = 0; i < size; i++) {
    if (write)
      s->direct[address + i] = (uint8_t)(*val >> (8 * i));
    else
      *val |= (uint32_t)s->direct[address + i] << (8 * i);
  }
  return 0;
}

uint32_t BestXDirectRegWrite(uint32_t h, uint32_t address, uint32_t size, uint32_t v) { return directreg(h, address, size, &v, 1); }
uint32_t BestXDirectRegRead(uint32_t h, uint32_t address, uint32_t size, uint32_t *v) { return directreg(h, address, size, v, 0); }

/* Exerciser run control and core switch */

static uint32_t exerciser(uint32_t h, const char *state) { SESSION(h); s->exerciser = state; return 0; }
uint32_t BestXExerciserRun(uint32_t h) { return exerciser(h, "running"); }
uint32_t BestXExerciserStop(uint32_t h) { return exerciser(h, "stopped"); }
uint32_t BestXExerciserBreak(uint32_t h) { return exerciser(h, "held"); }
uint32_t BestXExerciserContinue(uint32_t h) { return exerciser(h, "running"); }
uint32_t BestXExerciserReset(uint32_t h) { return exerciser(h, "stopped"); }

uint32_t BestXIsCore(uint32_t h) { session *s = find(h); return s ? s->core : 0; }
uint32_t BestXCoreSwitch(uint32_t h) { SESSION(h); s->core = 1; return 0; }
uint32_t BestXBiosSwitch(uint32_t h, uint32_t boot) { (void)boot; SESSION(h); s->core = 0; return 0; }

/* The stand-in has no key and grants no licence. */
uint32_t BestXLicenseLoad(uint32_t h, uint8_t *license) { (void)license; SESSION(h); return E_LICENSE; }

/* Display */

uint32_t BestXDisplayWrite(uint32_t h, uint32_t number)
{
  SESSION(h);
  snprintf(s->display, sizeof s->display, "%u", number);
  return 0;
}

uint32_t BestXDisplayStringWrite(uint32_t h, const char *text)
{
  SESSION(h);
  snprintf(s->display, sizeof s->display, "%s", text);
  return 0;
}

uint32_t BestXDisplayMessageWrite(uint32_t h, uint32_t speed, const char *message)
{
  SESSION(h);
  snprintf(s->display, sizeof s->display, "%s (speed %u)", message, speed);
  return 0;
}

/* Status and version */

uint32_t BestXStatusRead(uint32_t h, uint32_t p, uint32_t *v) { return tget(h, T_STATUS, 0, p, v); }
uint32_t BestXStatusClear(uint32_t h, uint32_t p) { return tset(h, T_STATUS, 0, p, 0); }

uint32_t BestXStatusDump(uint32_t h, const char *file)
{
  SESSION(h);
  FILE *f = fopen(file, "w");
  if (!f)
    return E_FILE;
  dumptable(f, s, T_STATUS, "status");
  fprintf(f, "display: %s\nbaud rate: %u\nexerciser: %s\ncore: %s\n", s->display, s->baud,
          s->exerciser, s->core ? "running" : "not running (BIOS)");
  fclose(f);
  return 0;
}

uint32_t BestXVersionRead(uint32_t h, uint32_t field, char **text)
{
  SESSION(h);
  char version[64];
  if (field > 12)
    return E_PARAM;
  snprintf(version, sizeof version, "xcapikk stand-in, version field %u", field);
  setstring(text, version);
  return 0;
}

/* Trace */

uint32_t BestXTraceDefaultWrite(uint32_t h) { return tdefault(h, BIT(T_TRACE), ALL_LINES); }
uint32_t BestXTraceWrite(uint32_t h, uint32_t p, uint32_t v) { return tset(h, T_TRACE, 0, p, v); }
uint32_t BestXTraceRead(uint32_t h, uint32_t p, uint32_t *v) { return tget(h, T_TRACE, 0, p, v); }
uint32_t BestXTraceRun(uint32_t h) { return tset(h, T_STATUS, 0, TRC_RUNNING, 1); }
uint32_t BestXTraceStop(uint32_t h) { return tset(h, T_STATUS, 0, TRC_RUNNING, 0); }
uint32_t BestXTraceBytesPerLineGet(uint32_t h, uint32_t *bytes) { SESSION(h); *bytes = TRACE_BYTES_PER_LINE; return 0; }

uint32_t BestXPattProg(uint32_t h, uint32_t p, const char *pattern)
{
  SESSION(h);
  if (p >= 16)
    return E_PARAM;
  snprintf(s->pattern[p], sizeof s->pattern[p], "%s", pattern);
  return 0;
}

/* With no bus to capture, each word of trace memory holds its own word index. */
uint32_t BestXTraceDataRead(uint32_t h, uint32_t offset, uint32_t count, uint32_t *data)
{
  SESSION(h);
  if ((uint64_t)offset + count > TRACE_WORDS)
    return E_ADDRESS;
  for (uint32_t i = 0; i < count; i++)
    data[i] = offset + i;
  return 0;
}

/* The stand-in's line layout: signal n is word n of the line. */
uint32_t BestXTraceBitPosGet(uint32_t h, uint32_t signal, uint32_t *pos, uint32_t *length)
{
  SESSION(h);
  if (signal >= TRACE_BYTES_PER_LINE / 4)
    return E_PARAM;
  *pos = 32 * signal;
  *length = 32;
  return 0;
}

uint32_t BestXTraceDump(uint32_t h, const char *file)
{
  SESSION(h);
  FILE *f = fopen(file, "w");
  if (!f)
    return E_FILE;
  dumptable(f, s, T_TRACE, "trace property");
  for (int p = 0; p < 16; p++)
    fprintf(f, "pattern term %d: %s\n", p, s->pattern[p]);
  fclose(f);
  return 0;
}

/* Observer: with no bus, no rule ever fails. */

uint32_t BestXObsDefaultSet(uint32_t h) { return tdefault(h, BIT(T_OBS), ALL_LINES); }
uint32_t BestXObsProg(uint32_t h) { return tcopy(h, BIT(T_OBS), HOST); }
uint32_t BestXObsRead(uint32_t h) { return tcopy(h, BIT(T_OBS), CARD); }
uint32_t BestXObsMaskGet(uint32_t h, uint32_t rule, uint32_t *mask) { return tget(h, T_OBS, 0, rule, mask); }

static uint32_t obserror(uint32_t h, uint32_t rule, uint32_t *err)
{
  SESSION(h);
  if (!prop(s, T_OBS, 0, rule))
    return E_PARAM;
  *err = 0;
  return 0;
}

uint32_t BestXObsAccuErrorGet(uint32_t h, uint32_t rule, uint32_t *err) { return obserror(h, rule, err); }
uint32_t BestXObsFirstErrorGet(uint32_t h, uint32_t rule, uint32_t *err) { return obserror(h, rule, err); }
uint32_t BestXObsStatusGet(uint32_t h, char **text) { SESSION(h); setstring(text, "no rule has failed"); return 0; }

uint32_t BestXObsRuleGet(uint32_t h, uint32_t bitpos, uint32_t *rule)
{
  SESSION(h);
  if (!prop(s, T_OBS, 0, bitpos))
    return E_PARAM;
  *rule = bitpos;
  return 0;
}

/* Self test: writes a pattern to each line of 16 bytes of data memory, reads it back and puts
   the old bytes back. */
uint32_t BestXSelfTest(uint32_t h, const char *file, uint32_t rows, uint32_t start, uint32_t type)
{
  SESSION(h);
  if ((uint64_t)start + rows > DATAMEM / 16)
    return E_ADDRESS;
  FILE *f = fopen(file, "w");
  if (!f)
    return E_FILE;
  uint32_t failed = 0;
  for (uint32_t line = start; line < start + rows; line++) {
    uint8_t *mem = s->datamem + 16 * line, old[16];
    int ok = 1;
    memcpy(old, mem, 16);
    for (int i = 0; i < 16; i++)
      mem[i] = (uint8_t)(line + i) ^ 0x5A;
    for (int i = 0; i < 16; i++)
      ok &= mem[i] == ((uint8_t)(line + i) ^ 0x5A);
    memcpy(mem, old, 16);
    failed += !ok;
    fprintf(f, "line %u: %s\n", line, ok ? "passed" : "failed");
  }
  fprintf(f, "self test type %u: %u of %u lines failed\n", type, failed, rows);
  fclose(f);
  return 0;
}
