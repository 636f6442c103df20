#!/usr/bin/env python3
"""Writes the placeholder content: one flat-colour PNG for every texture the game loads, the
three XACT banks (audio.xgs, Wave Bank.xwb, Sound Bank.xsb) from cues.txt, and Content.mgcb.
All art and audio here are placeholders; the fonts (*.spritefont) are real.

A texture is NAME WxH, or NAME WxH X,Y,W,H for a 1280x720 overlay that is transparent but for a
flat block (characters and room objects drawn over the whole screen)."""
import hashlib, os, struct, zlib

HERE = os.path.dirname(os.path.abspath(__file__))

TEXTURES = """
logo 1000x500
about 1280x720
controls 600x350
go 40x40
grab 40x40
look 40x40
talk 40x40
Animations//BenSeibBlink//blink0001 60x20
Animations//BenWeightShift//ben_weightshift0001 420x690
Animations//MahmoudBlink//mahmoud_blink0001 80x24
Animations//Menu//tripoli_burning0001 1280x720
Animations//MilitiaBlink//militia_blink0001 80x24
Animations//MilitiaGesture//militia_gesture0001 480x620
Animations//USPresBlink//uspres_blink0001 90x24
Animations//hippo_one//hippo_one0001 160x120
Animations//hippo_two//hippo_two0001 160x120
Animations//hippo_three//hippo_three0001 160x120
Animations//hippo_four//hippo_four0001 160x120
Animations//hippo_five//hippo_five0001 160x120
Animations//soldier_one//soldier_one0001 80x160
Animations//soldier_two//soldier_two0001 80x160
Animations//soldier_three//soldier_three0001 80x160
Animations//soldier_four//soldier_four0001 80x160
Animations//soldier_five//soldier_five0001 80x160
Animations//soldier_six//soldier_six0001 80x160
Backgrounds//Tripoli_Hotel 1280x720
Backgrounds//bar 1280x720
Backgrounds//bedroom 1280x720
Backgrounds//cellar 1280x720
Backgrounds//fire 1280x720
Backgrounds//gaddafi_bathroom 1280x720
Backgrounds//jk_living_room 1280x720
Backgrounds//josh_house 1280x720
Backgrounds//living_room 1280x720
Backgrounds//newspaper 1280x720
Backgrounds//nightclub 1280x720
Backgrounds//tripoli_day 1280x720
Backgrounds//tripoli_night 1280x1440
Backgrounds//warroom 1280x720
FilteredPhotos//tacky 1280x720
Characters//aus_pres 1280x720 494,17,266,372
Characters//gaddafi 1280x720 434,58,416,416
Characters//gaddafi_hiding 1280x720 520,330,180,80
Characters//iran_pres 1280x720 508,88,284,408
Characters//jon_tree 1280x720 468,138,250,310
Characters//josh_koen 1280x720 760,80,300,560
Characters//militia_men 1280x720 488,25,331,353
Characters//moussa_koussa 1280x720 774,149,201,322
Characters//moussa_small 1280x720 838,126,330,327
Characters//nato_commander 1280x720 700,60,400,560
Characters//newspaper_girl 1280x720 680,15,208,278
Characters//rebel_leader 1280x720 198,84,276,327
Characters//uspres_base 1280x720 554,52,312,340
Characters//wilson_telephone 1280x720 150,60,400,560
Characters//wilson_uniform 1280x720 200,80,300,560
Comics//australian_advice_iran_ending 1420x2010
Comics//australian_ending 2000x1440
Comics//captured_and_america 1420x2010
Comics//opening_comic 1920x2016
GameObjects//bar_table 1280x322
GameObjects//couch 532x232
GameObjects//gaddafi_door_closed 276x496
GameObjects//gaddafi_door_open 1280x720 0,0,88,501
GameObjects//jet1 300x100
GameObjects//jet2 300x100
GameObjects//jet3 300x100
GameObjects//jk_closed_door 129x224
GameObjects//jk_door_smashed 183x248
GameObjects//jk_living_room_key 40x34
GameObjects//jk_tables 1280x456
GameObjects//makeup_set 117x71
GameObjects//newspaper_table 1280x326
GameObjects//rock 100x100
GameObjects//screen_on 96x96
GameObjects//tape 1280x720 278,502,159,103
GameObjects//uniform 108x208
GameObjects//wig 1280x720 541,236,81,153
Items//costume 100x100
Items//envelope 100x100
Items//inventory_rock 100x100
Items//key 100x100
Items//makeup_set 100x100
Items//uniform 100x100
Items//video_tape 100x100
Items//wig_item 100x100
MelnerixMenu//buy 180x40
MelnerixMenu//controls 180x40
MelnerixMenu//exit 180x40
MelnerixMenu//menu_bar 206x720
MelnerixMenu//menu_selector 16x40
MelnerixMenu//new_game 180x40
MelnerixMenu//resume 180x40
"""

# Face frames: folder, size, and the letters the code names.
FACES = [
    ("AusPM", "120x120", "abcdefghi"), ("GaddafiFaces", "120x120", "abcdefghi"),
    ("MahmoudFaces", "120x120", "abcdefgh"), ("MilitiaFaces", "120x120", "abcdefghi"),
    ("MoussaArmyFaces", "120x120", "abcdefghi"), ("MoussaSuit", "120x120", "abcdefghi"),
    ("NATO", "120x120", "abcdefghi"), ("NewspaperGirl", "120x120", "abcdefghi"),
    ("RebelLeader", "120x120", "abcdefghi"), ("USPresFaces", "150x140", "abcdefgh"),
    ("WilsonTelephone", "120x120", "abcdefghi"),
]
BEN_FACES = "Faces//BenFaces//{} 75x165"
BEN_FACE_NAMES = ["a_i", "e", "long_pause", "luh", "m_b_p", "o", "r_oo", "t_s", "th", "v_f"]


def colour(name):
    if name == "white_dot":
        return (255, 255, 255, 255)
    if name == "black_dot":
        return (0, 0, 0, 255)
    h = hashlib.md5(name.encode()).digest()
    if name.startswith(("Backgrounds", "FilteredPhotos", "Comics", "Animations//Menu", "about")):
        return (40 + h[0] % 80, 40 + h[1] % 80, 40 + h[2] % 80, 255)
    return (100 + h[0] % 156, 100 + h[1] % 156, 100 + h[2] % 156, 255)


def png(path, width, height, rgba, block=None):
    pixel = bytes(rgba)
    clear = bytes(4)
    rows = []
    for y in range(height):
        if block is None:
            row = pixel * width
        elif block[1] <= y < block[1] + block[3]:
            row = clear * block[0] + pixel * block[2] + clear * (width - block[0] - block[2])
        else:
            row = clear * width
        rows.append(b"\0" + row)
    def chunk(kind, data):
        return struct.pack(">I", len(data)) + kind + data + struct.pack(">I", zlib.crc32(kind + data))
    data = b"\x89PNG\r\n\x1a\n" + chunk(b"IHDR", struct.pack(">IIBBBBB", width, height, 8, 6, 0, 0, 0))
    data += chunk(b"IDAT", zlib.compress(b"".join(rows), 9)) + chunk(b"IEND", b"")
    os.makedirs(os.path.dirname(path) or ".", exist_ok=True)
    with open(path, "wb") as f:
        f.write(data)


def textures():
    lines = [l for l in TEXTURES.strip().splitlines()]
    for folder, size, letters in FACES:
        lines += ["Faces//{}//{} {}".format(folder, c, size) for c in letters]
    lines += [BEN_FACES.format(n) for n in BEN_FACE_NAMES]
    lines += ["white_dot 1x1", "black_dot 1x1"]
    for line in lines:
        parts = line.split()
        width, height = (int(v) for v in parts[1].split("x"))
        block = tuple(int(v) for v in parts[2].split(",")) if len(parts) > 2 else None
        yield parts[0].replace("//", "/"), parts[0], width, height, block


def xact(cues):
    name64 = b"Wave Bank".ljust(64, b"\0")
    # Wave bank: one silent 0.5 s mono 16-bit 22050 Hz PCM wave.
    xwb = b"WBND" + struct.pack("<ii", 46, 44) + struct.pack("<10i", 52, 84, 136, 24, 0, 0, 0, 0, 160, 22050)
    xwb += struct.pack("<ii", 0, 1) + name64 + struct.pack("<iii", 24, 0, 4)
    xwb += struct.pack("<IIiiii", 11025 << 4, 0x810AC444, 0, 22050, 0, 0) + bytes(22050)
    # Global settings: categories 0 Default and 1 Music.
    xgs = b"XGSF" + struct.pack("<HHHIIB", 46, 42, 0, 0, 0, 1) + struct.pack("<HHHHHHH", 2, 0, 0, 0, 0, 0, 0)
    xgs += struct.pack("<11I", 77, 0, 0, 0, 0, 0, 97, 0, 0, 0, 0)
    xgs += bytes.fromhex("FF0000000000FFFFB402" "FF0000000000FFFFB403") + b"Default\0Music\0"
    # Sound bank: every Default cue plays sound D once, every Music cue loops sound M.
    n = len(cues)
    names = b"".join(name.encode() + b"\0" for _, name in cues)
    xsb = b"SDBK" + struct.pack("<HHHIIB", 46, 43, 0, 0, 0, 1)
    xsb += struct.pack("<HHHHBHHH", n, 0, 0, n, 1, 2, len(names), 0)
    xsb += struct.pack("<10I", 186, 0, 186 + 5 * n, 0, 0, 0, 74, 0, 0, 138)
    xsb += name64
    xsb += bytes.fromhex("000000B4" "0000" "00" "0000" "0000" "00")
    xsb += bytes.fromhex("010100B4" "0000" "00" "0000" "01") + bytes.fromhex("B4" "A9000000" "0000" "0000")
    xsb += bytes.fromhex("01" "01000000" "0000" "00" "00" "0000" "00" "FF" "0000" "0000")
    for category, _ in cues:
        xsb += struct.pack("<BI", 0, 150 if category == "Music" else 138)
    xsb += names
    assert len(xgs) == 111 and len(xwb) == 22210 and len(xsb) == 186 + 5 * n + len(names)
    for file, data in (("audio.xgs", xgs), ("Wave Bank.xwb", xwb), ("Sound Bank.xsb", xsb)):
        with open(os.path.join(HERE, file), "wb") as f:
            f.write(data)


def main():
    mgcb = ["#----------------------------- Global Properties ----------------------------#", "",
            "/outputDir:bin/$(Platform)", "/intermediateDir:obj/$(Platform)", "/platform:DesktopGL",
            "/profile:Reach", "/compress:False", "",
            "#-------------------------------- References --------------------------------#", "",
            "#---------------------------------- Content ---------------------------------#", ""]
    for path, name, width, height, block in textures():
        png(os.path.join(HERE, path + ".png"), width, height, colour(name), block)
        mgcb += ["/build:{}.png".format(path)]
    cues = [tuple(l.split(" ", 1)) for l in open(os.path.join(HERE, "cues.txt")).read().splitlines() if l]
    xact(cues)
    # The importer and processor lines hold for the lines after them, so the fonts come last.
    for font in ("MenuFont", "SubtitleFont", "DialogueItemFont"):
        mgcb += ["", "/importer:FontDescriptionImporter", "/processor:FontDescriptionProcessor",
                 "/build:{}.spritefont".format(font)]
    mgcb += ["", "/copy:audio.xgs", "/copy:Wave Bank.xwb", "/copy:Sound Bank.xsb", ""]
    with open(os.path.join(HERE, "Content.mgcb"), "w") as f:
        f.write("\n".join(mgcb))


main()
