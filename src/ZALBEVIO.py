# -*- coding: UTF-8 -*-
# NVDA braille display driver for ZALBEVIO.
# It connects to the ZALBEVIO TCP/IP listener on 127.0.0.1:2017. Each message either way is
# one frame: [command: 1 byte][payload length: 4 bytes, little endian][payload].
# Sent: 10 identify as NVDA (2); 21 the cells as one byte (0/1) per pin, row by row.
# Received: 20 device info ([pins x u16][pins y u16]...); 30 gesture [id, routing index, dots, space].
# "Create Add-On" in ZALBEVIO puts the cell count in place of XX below.

import socket
import struct
import threading
import braille
import brailleInput
import inputCore
from logHandler import log

HOST = "127.0.0.1"
PORT = 2017
CMD_IDENTIFY = 10
CMD_DEVICE_INFO = 20
CMD_PINS = 21
CMD_NVDA_GESTURE = 30
ID_NVDA = 2

# Pin (dx, dy) of dots 1 to 8 inside a cell. Cells go two pin columns apart across the top four pin
# rows; those that don't fit across go on in the next band of four rows, one free pin row below.
DOTS = ((0, 0), (0, 1), (0, 2), (1, 0), (1, 1), (1, 2), (0, 3), (1, 3))

# Gesture id (byte 0) -> NVDA script. Id 0 is routing, id 255 braille input.
COMMANDS = {
	1: "braille_scrollBack", 2: "braille_scrollForward", 3: "braille_previousLine",
	4: "braille_nextLine", 5: "braille_toggleTether",
	11: "review_previousWord", 12: "review_previousLine", 13: "review_nextWord",
	14: "review_top", 15: "review_currentWord",
	21: "kb:leftArrow", 22: "kb:upArrow", 23: "kb:rightArrow", 24: "kb:downArrow",
	25: "kb:home", 26: "kb:end", 27: "kb:control+home", 28: "kb:control+end",
	29: "kb:control+leftArrow", 30: "kb:control+rightArrow", 32: "kb:control+escape",
	33: "kb:control+a", 34: "kb:control+c", 35: "kb:control+v", 36: "kb:windows",
	37: "kb:windows+d", 38: "kb:windows+q", 39: "kb:tab", 40: "kb:shift+tab",
	41: "kb:alt+tab", 42: "kb:escape", 43: "kb:enter", 44: "kb:backspace", 45: "kb:delete",
	51: "activateGeneralSettingsDialog", 52: "activateSynthesizerDialog",
	53: "activateVoiceDialog", 54: "activateKeyboardSettingsDialog",
	55: "activateObjectPresentationDialog", 56: "activateBrowseModeDialog",
	57: "activateDocumentFormattingDialog",
	61: "say_battery_status", 62: "showGui", 63: "title", 64: "dateTime", 65: "sayAll",
	66: "reportCurrentLine", 67: "quit", 68: "toggleCurrentAppSleepMode",
	81: "leftMouseClick", 82: "rightMouseClick", 83: "toggleLeftMouseButton",
	84: "toggleRightMouseButton", 85: "moveMouseToNavigatorObject",
	86: "moveNavigatorObjectToMouse",
}


class BrailleDisplayDriver(braille.BrailleDisplayDriver):
	name = "ZALBEVIO"
	description = "ZALBEVIO (TCP/IP 127.0.0.1:%d)" % PORT
	isThreadSafe = True

	@classmethod
	def check(cls):
		return True

	def __init__(self):
		super(BrailleDisplayDriver, self).__init__()
		self._numCells = XX
		self._countX = self._numCells * 2
		self._countY = 4
		self._sock = socket.create_connection((HOST, PORT), 3)
		self._sock.settimeout(None)
		self._send(CMD_IDENTIFY, bytearray([ID_NVDA]))
		self._thread = threading.Thread(target=self._receive)
		self._thread.daemon = True
		self._thread.start()

	def _get_numCells(self):
		return self._numCells

	def terminate(self):
		super(BrailleDisplayDriver, self).terminate()
		try:
			self._sock.shutdown(socket.SHUT_RDWR)
		except socket.error:
			pass
		self._sock.close()

	def display(self, cells):
		countX, countY = self._countX, self._countY
		pins = bytearray(countX * countY)
		perBand, bands = countX // 2, (countY + 1) // 5
		for n, cell in enumerate(cells[:perBand * bands]):
			band, column = divmod(n, perBand)
			for dot, (dx, dy) in enumerate(DOTS):
				if cell & (1 << dot):
					pins[(band * 5 + dy) * countX + column * 2 + dx] = 1
		self._send(CMD_PINS, pins)

	def _send(self, command, payload):
		self._sock.sendall(bytes(bytearray([command]) + struct.pack("<I", len(payload)) + payload))

	def _receive(self):
		buf = bytearray()
		while True:
			try:
				data = self._sock.recv(4096)
			except socket.error:
				break
			if not data:
				break
			buf += bytearray(data)
			while len(buf) >= 5:
				length = struct.unpack("<I", bytes(buf[1:5]))[0]
				if len(buf) < 5 + length:
					break
				command, payload = buf[0], buf[5:5 + length]
				del buf[:5 + length]
				try:
					self._onCommand(command, payload)
				except Exception:
					log.error("ZALBEVIO: command %d" % command, exc_info=True)

	def _onCommand(self, command, payload):
		if command == CMD_DEVICE_INFO and len(payload) >= 4:
			self._countX, self._countY = struct.unpack("<HH", bytes(payload[:4]))
		elif command == CMD_NVDA_GESTURE and len(payload) >= 4:
			try:
				inputCore.manager.executeGesture(InputGesture(payload))
			except inputCore.NoInputGestureAction:
				pass

	gestureMap = inputCore.GlobalGestureMap({
		"globalCommands.GlobalCommands": dict(
			[(script, ("br(ZALBEVIO):cmd%d" % i,)) for i, script in COMMANDS.items()]
			+ [("braille_routeTo", ("br(ZALBEVIO):routing",))]),
	})


class InputGesture(braille.BrailleDisplayGesture, brailleInput.BrailleInputGesture):
	source = BrailleDisplayDriver.name

	def __init__(self, data):
		super(InputGesture, self).__init__()
		gestureId, routingIndex, dots, space = data[0], data[1], data[2], data[3]
		if gestureId == 0:
			self.id = "routing"
			self.routingIndex = routingIndex
		elif gestureId == 255:
			self.dots = 0 if dots == 255 else dots
			self.space = space not in (0, 255)
			names = ["dot%d" % (n + 1) for n in range(8) if self.dots & (1 << n)]
			if self.space:
				names.insert(0, "space")
			self.id = "+".join(names)
		else:
			self.id = "cmd%d" % gestureId
