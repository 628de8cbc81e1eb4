-- ZMM100UPTOOL database: schema and seed rows (SQLite). DataAccess makes Files/ZMM100UPTOOL.db from this file.
-- FunParamOn/FunParamOff are stored Henry-encoded (HenryStrDec) and decode to "name=value,name=value" options of options.cfg.
-- FunConflict: FunSigns (comma-separated) that are unticked when this function is ticked.

CREATE TABLE FunGroup (FunGroupSign TEXT, FunGroupName TEXT);
INSERT INTO FunGroup VALUES ('1', 'BasicFun');
INSERT INTO FunGroup VALUES ('2', 'VerifyFun');

CREATE TABLE FunctionCFG (FunSign TEXT, FunName TEXT, FunGroup TEXT, FunParamOn TEXT, FunParamOff TEXT, FunConflict TEXT, FunIntroduce TEXT);
-- VoiceOn=1 / VoiceOn=0
INSERT INTO FunctionCFG VALUES ('VoicePrompt', 'Voice prompts', '1', '0C3533393F1534676B', '0C3533393F1534676A', '', 'Voice prompts of the device');
-- KeyBeep=1 / KeyBeep=0
INSERT INTO FunctionCFG VALUES ('KeyBeep', 'Key beep', '1', '113F23183F3F2A676B', '113F23183F3F2A676A', '', 'Beep when a key is pressed');
-- CameraOpen=1,CapturePic=1 / CameraOpen=0,CapturePic=0
INSERT INTO FunctionCFG VALUES ('AttPhoto', 'Attendance photo', '1', '193B373F283B152A3F34676B76193B2A2E2F283F0A3339676B', '193B373F283B152A3F34676A76193B2A2E2F283F0A3339676A', '', 'Take a photo at each attendance');
-- ~FaceFunOn=1,FaceVerifyOn=1 / ~FaceFunOn=0,FaceVerifyOn=0
INSERT INTO FunctionCFG VALUES ('FaceVerify', 'Face verification', '2', '241C3B393F1C2F341534676B761C3B393F0C3F28333C231534676B', '241C3B393F1C2F341534676A761C3B393F0C3F28333C231534676A', 'CardOnly', 'Verify users by face');
-- ~IsOnlyRFMachine=1 / ~IsOnlyRFMachine=0
INSERT INTO FunctionCFG VALUES ('CardOnly', 'Card only', '2', '24132915343623081C173B393233343F676B', '24132915343623081C173B393233343F676A', 'FaceVerify', 'Verify users by card only');

-- language signs of the device files LANGUAGE.<sign> and <sign>_*.wav
CREATE TABLE LangType (CountryType TEXT);
INSERT INTO LangType VALUES ('E');
INSERT INTO LangType VALUES ('S');

-- type 1 text groups: FilePath relative to /mnt/mtdblock, holding LANGUAGE.<sign>
CREATE TABLE LangGroupType (GroupNameSign TEXT, FilePath TEXT);
INSERT INTO LangGroupType VALUES ('Main', 'language/main');
INSERT INTO LangGroupType VALUES ('Menu', 'language/menu');

-- type 1 picture folders: Path is a device folder relative to /mnt/ (a Global.DevFirmPath key), Sign a language key
CREATE TABLE PicturePath (Path TEXT, Sign TEXT);
INSERT INTO PicturePath VALUES ('mtdblock/bmp/', 'PicPath_bmp');
INSERT INTO PicturePath VALUES ('mtdblock/commonres/', 'PicPath_commonres');
