/*
 * Stand-in for the HART modem driver (AmsHartDriverInterface) and the one 3051SMV transmitter behind it.
 * These are a device and its driver, which these machines lack: this is a plain stand-in that lets EA's
 * device path run (HartDriver -> NativeMethods -> here), not a rebuild of either.
 *
 * Built as libAmsHartDriverInterface.so. Exports hart_open/configure/subscribe/write/read/close with the
 * structs and return codes that HartDriver and HartModem use, and hart_frame for the AMS (OPC) stand-in
 * (stubs/Opc), so both paths talk to one transmitter. The transmitter answers from a table of values
 * (one record per read command, or per key for indexed commands); a write command stores its data in the
 * record that the matching read command returns, so a written value reads back (range values past the sensor
 * limits are refused). Unknown commands get response code 64 (command not implemented); frames for another
 * address get no answer.
 * Linked with -z nodelete, so the values outlive hart_close for the life of the process.
 */
#include <stdint.h>
#include <string.h>

#if defined(__i386__)
#define HART_API __attribute__((stdcall))
#else
#define HART_API
#endif

/* DeviceDriverApiReturnCodes and MessageReturnCodes as HartDriver and HartModem compare them. */
enum { HDRV_SUCCESS = 0, HDRV_FAILURE = 1, HDRV_EMPTY = 2, HDRV_FULL = 3, HDRV_INVALID_HANDLE = 4, HDRV_ALREADY_OPEN = 5 };
enum { HMSG_SUCCESS = 0, HMSG_NO_RESPONSE = 1, HMSG_COMM_ERROR = 2 };

#pragma pack(push, 1)
/* NativeMethods.ConfigData: the four fields HartDriver.HartConfigure fills. */
typedef struct { uint16_t baud_rate, master_type, num_preambles, num_retries; } config_data;
/* NativeMethods.HartMessage: a frame with its preambles on write, without them on read. */
typedef struct { uint8_t id, type, status; int16_t size; uint8_t packet[284]; } hart_message;
#pragma pack(pop)

#define PORT_HANDLE 1
#define QUEUE 4
#define MAX_RECORDS 128
#define NOT_IMPLEMENTED 64
#define RESPONSE_TO_US 0x01

/* Read commands: the data bytes after response code and status, and their first values. Keyed commands
 * keep one record per key (the first request byte, which also leads the reply). Floats are big-endian. */
typedef struct { uint8_t cmd, keyed, len; const char *init; } read_spec;
static const read_spec reads[] = {
   /* 0: expansion, manufacturer 0x60 (ManufacturerCode.Pelvato), device type 73, preambles, revisions, flags, device id 0x01E240, ... */
   { 0, 0, 17, "\xfe\x60\x49\x05\x06\x01\x01\x08\x00\x01\xe2\x40\x05\x07\x00\x00\x00" },
   /* 2: loop current mA, percent of range, answered by loop() (so are 1, PV units and PV, and 3, loop current and PV..QV
    * units and values, from command 9's records); the record keeps command 40's fixed current, 0 when none */
   { 2, 0, 8, "\x00\x00\x00\x00\x00\x00\x00\x00" },
   /* 7: polling address, loop current mode */
   { 7, 0, 2, "\x00\x01" },
   /* 8: PV..QV classifications */
   { 8, 0, 4, "\x00\x00\x00\x00" },
   /* 9 (per device variable): code, classification, units, value, status */
   { 9, 1, 8, "\x00\x00\x01\x00\x00\x00\x00\xc0" },
   /* 12: message (packed ASCII) */
   { 12, 0, 24, "\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20" },
   /* 13: tag, descriptor (packed), date 1 Jan 2024 */
   { 13, 0, 21, "\x4c\xd5\xa0\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x01\x01\x7c" },
   /* 14: sensor serial, units, upper/lower limit, minimum span */
   { 14, 0, 16, "\x01\xe2\x40\x01\x43\x7a\x00\x00\xc3\x7a\x00\x00\x3f\x80\x00\x00" },
   /* 15: alarm, transfer function, range units, URV, LRV, damping, write protect, label, flags */
   { 15, 0, 18, "\x00\x00\x01\x43\x7a\x00\x00\x00\x00\x00\x00\x3e\xcc\xcc\xcd\x00\x60\x00" },
   /* 16: final assembly number */
   { 16, 0, 3, "\x00\x00\x00" },
   /* 20: long tag */
   { 20, 0, 32, "\x53\x4d\x56\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20" },
   /* 48: additional status */
   { 48, 0, 8, "\x00\x00\x00\x00\x00\x00\x00\x00" },
   /* 50: PV..QV device variable assignments */
   { 50, 0, 4, "\x00\x01\x02\x03" },
   /* 54 (per device variable): code, serial, units, upper/lower limit, damping, minimum span, classification, family */
   { 54, 1, 23, "\x00\x01\xe2\x40\x01\x43\x7a\x00\x00\xc3\x7a\x00\x00\x3e\xcc\xcc\xcd\x3f\x80\x00\x00\x00\xfa" },
   /* 80 (per device variable): code, units, lower/upper trim point (the factory's 0 and 250) */
   { 80, 1, 10, "\x00\x01\x00\x00\x00\x00\x43\x7a\x00\x00" },
   /* 105: burst mode, command, slots 0-3 */
   { 105, 0, 6, "\x00\x01\x00\x01\x02\x03" },
   /* 128: static data codes (flange, materials, remote seals none: their type, fill, isolator and number, module, ranges,
    * calibration types, options: the DP, AP and process temperature sensors present) */
   { 128, 0, 17, "\x01\x02\x0a\x02\xfb\xfb\xfb\xfb\x01\x02\x00\x01\x01\x00\x00\x02\x1a" },
   /* 134: Callendar-Van Dusen A, B, C, R0 */
   { 134, 0, 16, "\x3b\x80\x11\x32\xb5\x1b\x05\x7f\xac\x93\x2d\x1d\x42\xc8\x00\x00" },
   /* 142: upper/lower alarm, upper/lower saturation levels */
   { 142, 0, 16, "\x41\xae\x00\x00\x40\x70\x00\x00\x41\xa6\x66\x66\x40\x79\x99\x9a" },
   /* 148 (per string): index, model string (packed) */
   { 148, 1, 25, "\x00\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20\x82\x08\x20" },
   /* 164: totalizer mode, parameter, maximum, units */
   { 164, 0, 7, "\x00\x00\x49\x74\x24\x00\x3d" },
   /* 168: flow output, low flow cutoff units, cutoff */
   { 168, 0, 6, "\x00\x01\x00\x00\x00\x00" },
   /* 172: fixed process temperature mode, units, value */
   { 172, 0, 6, "\x00\x20\x41\xa0\x00\x00" },
   /* 177: atmospheric pressure units, value */
   { 177, 0, 5, "\x06\x41\x6b\x22\xd1" },
   /* 179: expansion factor, Reynolds number, thermal expansion, density, discharge coefficient, viscosity, enthalpy */
   { 179, 0, 28, "\x3f\x80\x00\x00\x47\xc3\x50\x00\x3f\x80\x00\x00\x44\x7a\x00\x00\x3f\x19\x99\x9a\x3f\x80\x00\x00\x42\xc8\x00\x00" },
   /* 180: primary element name */
   { 180, 0, 32, "\x4f\x72\x69\x66\x69\x63\x65\x20\x50\x6c\x61\x74\x65\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20\x20" },
   /* 181: fluid id, flow tube inner diameter */
   { 181, 0, 6, "\x00\x01\x40\x80\x00\x00" },
   /* 184: fluid index, type, density, relative density, process/base pressure, base temperature */
   { 184, 0, 23, "\x00\x01\x00\x44\x7a\x00\x00\x3f\x80\x00\x00\x41\x6b\x22\xd1\x41\x6b\x22\xd1\x42\x70\x00\x00" },
   /* 186 (per device variable): code, reference unit, scaling factor, unit string */
   { 186, 1, 11, "\x00\x01\x3f\x80\x00\x00\x20\x20\x20\x20\x20" },
   /* 188: LCD display codes */
   { 188, 0, 2, "\x00\x01" },
   /* 203: SP sensor required, energy flow allowed, upper limits, reference density, nominal AP (500 psi, within the
    * shipped flow configuration's 100-1000 psi), minimum spans */
   { 203, 0, 30, "\x00\x00\x46\x1c\x40\x00\x44\x7a\x00\x00\x47\xc3\x50\x00\x44\x7a\x00\x00\x43\xfa\x00\x00\x41\x20\x00\x00\x41\x20\x00\x00" },
   /* 205 (per block): block id, sub indexes 1-7 */
   { 205, 1, 29, "\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00" },
};

/* 205: the flow configuration the transmitter came with, as EA writes it (command 206): natural gas (AGA 8 gross
 * characterization method 1) through a 2 in flange tap orifice, EA and flow repository versions in block 150. Only
 * the blocks that the receive reads; the others start cleared. */
typedef struct { uint8_t id; const char *data; } flow_block;
static const flow_block shipped[] = {
   { 0x32, "\x00\x41\x00\x47\x00\x41\x00\x20\x00\x52\x00\x65\x00\x70\x00\x6f\x00\x72\x00\x74\x00\x20\x00\x4e\x00\x6f\x00\x2e" },
   { 0x33, "\x00\x20\x00\x38\x00\x20\x00\x47\x00\x72\x00\x6f\x00\x73\x00\x73\x00\x20\x00\x43\x00\x68\x00\x61\x00\x72\x00\x61" },
   { 0x34, "\x00\x63\x00\x74\x00\x65\x00\x72\x00\x69\x00\x7a\x00\x61\x00\x74\x00\x69\x00\x6f\x00\x6e\x00\x20\x00\x4d\x00\x65" },
   { 0x35, "\x00\x74\x00\x68\x00\x6f\x00\x64\x00\x20\x00\x31\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00" },
   { 0x36, "\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x02\x01\x41\x6b\x22\xd1\x42\x70\x00\x00\x00" },
   { 0x37, "\x42\xc8\x00\x00\x44\x7a\x00\x00\x42\x8c\x00\x00\x40\x8e\x38\xe4\x42\x17\x1c\x71\x42\x20\x00\x00\x42\xc8\x00\x00" },
   { 0x38, "\x3f\x19\x99\x9a\x3f\x80\x00\x00\x44\x7a\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00" },
   { 0x64, "\x41\x53\x4d\x45\x20\x4d\x46\x43\x2d\x33\x4d\x2d\x32\x28\x32\x30\x30\x34\x29\x20\x2d\x20\x46\x6c\x61\x6e\x67\x65" },
   { 0x65, "\x20\x54\x61\x70\x40\x04\x49\xba\x00\x08\x3f\x80\x00\x00\x00\x00\x00\x00\x00\x00\x42\x88\x00\x00\x42\x88\x00\x00" },
   { 0x66, "\x01\x03\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00" },
   { 0x96, "\x30\x30\x30\x30\x30\x30\x30\x30\x30\x30\x31\x30\x30\x31\x30\x30\x31\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00\x00" },
};

/* Write commands: request data from byte `from` on goes to record `target` at `off`; the reply echoes
 * the request data. For a keyed target the first request byte is the key. */
typedef struct { uint8_t cmd, target, from, off; } write_spec;
static const write_spec writes[] = {
   { 6, 7, 0, 0 }, { 17, 12, 0, 0 }, { 18, 13, 0, 0 }, { 19, 16, 0, 0 }, { 22, 20, 0, 0 },
   { 34, 15, 0, 11 }, { 35, 15, 0, 2 }, { 40, 2, 0, 0 }, { 44, 15, 0, 2 },
   { 51, 50, 0, 0 }, { 53, 54, 1, 4 }, { 53, 9, 1, 2 }, { 55, 54, 1, 13 },
   { 107, 105, 0, 2 }, { 108, 105, 0, 1 }, { 109, 105, 0, 0 },
   { 129, 128, 0, 0 }, { 132, 128, 0, 3 }, { 135, 134, 0, 0 }, { 143, 142, 0, 0 }, { 149, 148, 1, 1 },
   { 166, 164, 0, 1 }, { 167, 164, 0, 2 }, { 169, 168, 0, 0 }, { 170, 168, 0, 1 }, { 173, 172, 0, 0 },
   { 178, 177, 0, 0 }, { 187, 186, 1, 1 }, { 189, 188, 0, 0 }, { 204, 203, 0, 0 }, { 206, 205, 1, 1 },
};

/* Commands that keep no value here: the reply echoes the request data. */
static const uint8_t echoes[] = { 38, 41, 42, 45, 46, 72, 79, 82, 83, 133, 136, 138, 165, 174, 247 };

/* The units each device variable is kept in, codes of EA's unit lists: DP inH2O at 68 degF, absolute and gage
 * pressure psi, process and module temperature degC, flow rate lb/s (the unit of the flow configuration's mass flow
 * limit), energy rate BTU/h, totalized flow kg (as command 164), scaled variable inH2O. Commands 9, 54 and 80 start with
 * them, and command 186 as the base of each variable's custom unit. */
static const uint8_t variable_units[] = { 1, 6, 6, 32, 32, 80, 142, 61, 1 };

/* A new flow output (command 169: mass, volumetric) puts the flow rate (5) and the totalized flow (7, also command
 * 164's unit) in units of its kind, as the base of their custom units too: lb/s or ft3/s (the units of the flow
 * configuration's mass and volumetric flow limits, command 203), kg or ft3. */
static const uint8_t output_units[2][2] = { { 80, 61 }, { 26, 112 } };

typedef struct { int cmd, key; uint8_t data[32]; } record;
static record store[MAX_RECORDS];
static int stored;
static int port_open;
static hart_message queue[QUEUE];
static int head, queued;

static const read_spec *read_of(int cmd)
{
   size_t i;
   for (i = 0; i < sizeof reads / sizeof reads[0]; i++)
      if (reads[i].cmd == cmd) return &reads[i];
   return NULL;
}

/* The record of a read command (and key), made from its first values when first used. */
static record *find(const read_spec *spec, int key)
{
   int i;
   if (!spec->keyed) key = -1;
   for (i = 0; i < stored; i++)
      if (store[i].cmd == spec->cmd && store[i].key == key) return &store[i];
   if (stored < MAX_RECORDS) stored++;
   store[stored - 1].cmd = spec->cmd;
   store[stored - 1].key = key;
   memcpy(store[stored - 1].data, spec->init, spec->len);
   if (spec->keyed) store[stored - 1].data[0] = (uint8_t)key;
   if ((spec->cmd == 9 || spec->cmd == 54 || spec->cmd == 80 || spec->cmd == 186) && key < (int)sizeof variable_units)
      store[stored - 1].data[spec->cmd == 9 ? 2 : spec->cmd == 54 ? 4 : 1] = variable_units[key];
   for (i = 0; spec->cmd == 205 && i < (int)(sizeof shipped / sizeof shipped[0]); i++)
      if (shipped[i].id == key) memcpy(store[stored - 1].data + 1, shipped[i].data, 28);
   return &store[stored - 1];
}

static float be_float(const uint8_t *p)
{
   uint32_t u = (uint32_t)p[0] << 24 | (uint32_t)p[1] << 16 | (uint32_t)p[2] << 8 | p[3];
   float f;
   memcpy(&f, &u, sizeof f);
   return f;
}

static void put_float(uint8_t *p, float f)
{
   uint32_t u;
   memcpy(&u, &f, sizeof u);
   p[0] = (uint8_t)(u >> 24); p[1] = (uint8_t)(u >> 16); p[2] = (uint8_t)(u >> 8); p[3] = (uint8_t)u;
}

/* Command 9's record of the device variable in a slot of command 50 (0 = PV). */
static record *dynamic(int slot)
{
   return find(read_of(9), find(read_of(50), 0)->data[slot]);
}

/* The loop current (mA) and percent of range: the PV between the range values (command 15), the current between
 * the saturation levels (command 142), or the fixed current of command 40. */
static void loop(uint8_t *out)
{
   const uint8_t *range = find(read_of(15), 0)->data + 3, *levels = find(read_of(142), 0)->data;
   float lrv = be_float(range + 4), percent = (be_float(dynamic(0)->data + 3) - lrv) / (be_float(range) - lrv) * 100;
   float ma = 4 + percent * 0.16f, fixed = be_float(find(read_of(2), 0)->data);
   ma = ma > be_float(levels + 8) ? be_float(levels + 8) : ma < be_float(levels + 12) ? be_float(levels + 12) : ma;
   put_float(out, fixed != 0 ? fixed : ma);
   put_float(out + 4, percent);
}

/* Answers one command: writes response code, device status and data to out, returns their count. */
static int answer(uint8_t cmd, const uint8_t *data, int n, uint8_t *out)
{
   const read_spec *spec = read_of(cmd);
   int i, len = 0, known = 0;
   size_t w;
   out[0] = 0;
   out[1] = 0;
   if (cmd == 35 && n >= 9) {
      /* Range values (units, URV, LRV) past the sensor limits of command 14 are refused as the transmitter does:
       * 9/10 lower range value too high/low, 11/12 upper range value too high/low. The stand-in converts no units. */
      const uint8_t *limits = find(read_of(14), 0)->data;
      float urv = be_float(data + 1), lrv = be_float(data + 5), usl = be_float(limits + 4), lsl = be_float(limits + 8);
      out[0] = lrv > usl ? 9 : lrv < lsl ? 10 : urv > usl ? 11 : urv < lsl ? 12 : 0;
      if (out[0] != 0) return 2;
   }
   if (cmd == 79 && n >= 8) {
      /* A fixed value (command code 1: units, value, status) puts the variable's own aside; normal (0) brings them back. */
      record *r = find(read_of(9), data[0]);
      if (data[1] > 1) { out[0] = 2; return 2; }
      if (data[1] && !r->data[14]) memcpy(r->data + 8, r->data + 2, 6);
      if (data[1] || r->data[14]) memcpy(r->data + 2, data[1] ? data + 2 : r->data + 8, 6);
      r->data[14] = data[1];
   }
   if (cmd == 82 && n >= 7) {
      /* A trim point (1 lower, 2 upper) goes into command 80's record; 83 forgets the record, so the factory trim
       * points read back. */
      record *r = find(read_of(80), data[0]);
      if (data[1] != 1 && data[1] != 2) { out[0] = 2; return 2; }
      r->data[1] = data[2];
      memcpy(r->data + (data[1] == 1 ? 2 : 6), data + 3, 4);
   }
   if (cmd == 83 && n > 0) {
      record *r = find(read_of(80), data[0]);
      *r = store[--stored];
   }
   if (cmd == 169 && n > 0 && data[0] < 2 && data[0] != find(read_of(168), 0)->data[0]) {
      for (i = 0; i < 2; i++)
         find(read_of(9), 5 + 2 * i)->data[2] = find(read_of(54), 5 + 2 * i)->data[4]
            = find(read_of(186), 5 + 2 * i)->data[1] = output_units[data[0]][i];
      find(read_of(164), 0)->data[6] = output_units[data[0]][1];
   }
   if (cmd == 9 || cmd == 33) {
      /* Device variables by code: 9 gives extended status then 8 bytes each, 33 code, units, value. */
      if (cmd == 9) out[2 + len++] = 0;
      for (i = 0; i < n && i < 8; i++) {
         record *r = find(read_of(9), data[i]);
         if (cmd == 9) { memcpy(out + 2 + len, r->data, 8); len += 8; }
         else { out[2 + len] = r->data[0]; out[3 + len] = r->data[2]; memcpy(out + 4 + len, r->data + 3, 4); len += 6; }
      }
      return 2 + len;
   }
   if (cmd == 1 || cmd == 2 || cmd == 3) {
      loop(out + 2);
      for (i = 0; i < (cmd == 3 ? 4 : cmd == 1); i++) {
         out[cmd == 3 ? 6 + 5 * i : 2] = dynamic(i)->data[2];
         memcpy(out + (cmd == 3 ? 7 + 5 * i : 3), dynamic(i)->data + 3, 4);
      }
      return cmd == 1 ? 7 : cmd == 2 ? 10 : 26;
   }
   if (spec != NULL) {
      memcpy(out + 2, find(spec, n > 0 ? data[0] : 0)->data, spec->len);
      /* The flow rate's upper sensor limit is the flow configuration's (command 204): its mass or volumetric flow
       * limit, by the flow output (command 169). */
      if (cmd == 54 && n > 0 && data[0] == 5)
         memcpy(out + 7, find(read_of(203), 0)->data + (find(read_of(168), 0)->data[0] ? 6 : 2), 4);
      return 2 + spec->len;
   }
   for (w = 0; w < sizeof writes / sizeof writes[0]; w++) {
      const read_spec *target = read_of(writes[w].target);
      record *r;
      if (writes[w].cmd != cmd) continue;
      known = 1;
      r = find(target, n > 0 ? data[0] : 0);
      for (i = writes[w].from; i < n && writes[w].off + i - writes[w].from < target->len; i++)
         r->data[writes[w].off + i - writes[w].from] = data[i];
   }
   if (known || memchr(echoes, cmd, sizeof echoes) != NULL) {
      memcpy(out + 2, data, n);
      return 2 + n;
   }
   out[0] = NOT_IMPLEMENTED;
   return 2;
}

HART_API int hart_open(const uint16_t *port_name, int16_t *port_handle)
{
   if (port_name == NULL || port_name[0] == 0) return HDRV_FAILURE;
   if (port_open) return HDRV_ALREADY_OPEN;
   port_open = 1;
   head = queued = 0;
   *port_handle = PORT_HANDLE;
   return HDRV_SUCCESS;
}

HART_API int hart_configure(int16_t port_handle, config_data *config)
{
   return port_open && port_handle == PORT_HANDLE && config != NULL ? HDRV_SUCCESS : HDRV_INVALID_HANDLE;
}

HART_API int hart_subscribe(int16_t port_handle, uint8_t mask)
{
   return port_open && port_handle == PORT_HANDLE ? HDRV_SUCCESS : HDRV_INVALID_HANDLE;
}

/* Takes a request frame (preambles, delimiter, address, command, byte count, data, checksum) and queues
 * the transmitter's reply, or a "no response" message when the frame is not for it. */
HART_API int hart_write(int16_t port_handle, hart_message *msg)
{
   const uint8_t *f = msg->packet;
   const record *ident = find(read_of(0), 0), *poll = find(read_of(7), 0), *burst = find(read_of(105), 0);
   hart_message *reply;
   int size = msg->size, alen, bc, i, n;
   uint8_t sum = 0, *q;
   if (!port_open || port_handle != PORT_HANDLE) return HDRV_INVALID_HANDLE;
   if (queued == QUEUE) return HDRV_FULL;
   reply = &queue[(head + queued++) % QUEUE];
   memset(reply, 0, sizeof *reply);
   reply->id = msg->id;
   reply->type = RESPONSE_TO_US;
   reply->status = HMSG_NO_RESPONSE;
   while (size > 0 && f[0] == 0xFF) { f++; size--; }
   if (size < 5 || size > 284 || (f[0] & 0x7F) != 0x02) return HDRV_SUCCESS;
   alen = (f[0] & 0x80) ? 5 : 1;
   bc = size > 2 + alen ? f[2 + alen] : 0;
   if (size < 4 + alen + bc) return HDRV_SUCCESS;
   for (i = 0; i < 3 + alen + bc; i++) sum ^= f[i];
   if (sum != f[3 + alen + bc]) return HDRV_SUCCESS;
   if (alen == 1 ? (f[1] & 0x3F) != poll->data[0]
                 : (f[1] & 0x3F) != (ident->data[1] & 0x3F) || f[2] != ident->data[2] || memcmp(f + 3, ident->data + 9, 3) != 0)
      return HDRV_SUCCESS;
   q = reply->packet;
   q[0] = (uint8_t)(f[0] | 0x04);
   memcpy(q + 1, f + 1, alen);
   q[1] = (uint8_t)((q[1] & 0xBF) | (burst->data[0] ? 0x40 : 0));
   q[1 + alen] = f[1 + alen];
   n = answer(f[1 + alen], f + 3 + alen, bc, q + 3 + alen);
   q[2 + alen] = (uint8_t)n;
   for (sum = 0, i = 0; i < 3 + alen + n; i++) sum ^= q[i];
   q[3 + alen + n] = sum;
   reply->size = (int16_t)(4 + alen + n);
   reply->status = HMSG_SUCCESS;
   return HDRV_SUCCESS;
}

/* "Empty" whenever nothing is queued, also after hart_close: HartDriver drains reads until then. */
HART_API int hart_read(int16_t port_handle, hart_message *msg)
{
   if (port_handle != PORT_HANDLE) return HDRV_INVALID_HANDLE;
   if (queued == 0) return HDRV_EMPTY;
   *msg = queue[head];
   head = (head + 1) % QUEUE;
   queued--;
   return HDRV_SUCCESS;
}

HART_API int hart_close(int16_t port_handle)
{
   if (!port_open || port_handle != PORT_HANDLE) return HDRV_INVALID_HANDLE;
   port_open = 0;
   queued = 0;
   return HDRV_SUCCESS;
}

/* For the AMS (OPC) stand-in, which addresses the transmitter by its device id: request
 * [cmd, bc, data...] in, reply [cmd, bc, RC, status, data...] out (resp holds at least 261 bytes).
 * Returns the reply's length, or 0 when the request is malformed. */
HART_API int hart_frame(const uint8_t *req, int len, uint8_t *resp, int cap)
{
   int n;
   if (len < 2 || len < 2 + req[1] || cap < 261) return 0;
   n = answer(req[0], req + 2, req[1], resp + 2);
   resp[0] = req[0];
   resp[1] = (uint8_t)n;
   return 2 + n;
}
