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
       T_RTGEN, T_RTBEH, T_OBS, T_COUNT };
#define LINES 256
#define PROPS 62
static const uint32_t dims[T_COUNT][2] = {
  { 1, 13 }, { 1, 6 }, { LINES, 9 }, { 10, 7 }, { 1, 19 }, { LINES, 17 }, { 1, 23 },
  { LINES, 14 }, { LINES, 10 }, { 1, 6 }, { LINES, 7 }, { 1, 57 }
};
#define BIT(t) (1u << (t))
#define ALL_LINES UINT32_MAX
#define CT (BIT(T_CTGEN) | BIT(T_CTBEH) | BIT(T_CTSPLIT))
#define CI (BIT(T_CIGEN) | BIT(T_CIBEH))
#define RI (BIT(T_RIGEN) | BIT(T_RIBLOCK) | BIT(T_RIBEH))
#define RT (BIT(T_RTGEN) | BIT(T_RTBEH))
enum { HOST, CARD };

typedef struct session {
  struct session *next;
  uint32_t handle, baud;
  uint32_t table[2][T_COUNT][LINES][PROPS];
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

/* Board */

uint32_t BestXBoardDefaultSet(uint32_t h) { return tdefault(h, BIT(T_BOARD), ALL_LINES); }
uint32_t BestXBoardSet(uint32_t h, uint32_t p, uint32_t v) { return tset(h, T_BOARD, 0, p, v); }
uint32_t BestXBoardGet(uint32_t h, uint32_t p, uint32_t *v) { return tget(h, T_BOARD, 0, p, v); }
uint32_t BestXBoardProg(uint32_t h) { return tcopy(h, BIT(T_BOARD), HOST); }
uint32_t BestXBoardRead(uint32_t h) { return tcopy(h, BIT(T_BOARD), CARD); }
