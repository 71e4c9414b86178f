/*
 * Builds a 2944-byte ROM image (23 blocks of 0x80), pre-filled with 0xFF. The image holds an RCB4
 * startup program made of commands at fixed offsets, a priority-motion loop, the configuration,
 * the servo slots, the AD reference, the KRI-3 data, a 32-entry jump-vector table and the project
 * title. The image is then streamed to the board, and each motion's data is written at that
 * motion's own address. The method runs as a BackgroundWorker DoWork handler: between steps it
 * checks CancellationPending and reports a rising progress value. Every cancel, failed read or
 * failed send sets e.Cancel and returns at once. Servo entries in MainForm.Rcb4Settings are
 * modified before they are serialized.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using WeifenLuo.WinFormsUI.Docking;
using LanraTro;
using LanraTro.Rcb4;
using LanraTro.Rcb4.Ics;
using Extensions.Collections;
using Extensions.Converter;
using ByteConverter = Extensions.Converter.ByteConverter;
using Extensions.Data;
using StringList = Extensions.Collections.StringList;
using NameObjectCollection = Extensions.Collections.NameObjectCollection;
using HexString = Extensions.Data.HexString;
using HeartToHeart4.Properties;
using LanraTro.Rcb4.Ports;


namespace HeartToHeart4
{
	public partial class Rcb4ProjectConfigForm : DockContent
	{
		/// <summary>
		/// RCB4への書込み
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ProgressDialog_DoWriteAllToROM(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// bw is used for every cancellation check and progress report, so this handler must be
			// run by a BackgroundWorker.
			BackgroundWorker bw = sender as BackgroundWorker;
			float progress = 0;
			// result receives the board's reply to each send, but only whether the send succeeded
			// is used here.
			byte[] result = new byte[4];
			
			ByteList resultbuff = new ByteList();
			
			// 書込みデータ作成
			ByteList date_bl = new ByteList(0x80 * 23, 0xFF);
			
			#region システムのプロジェクト設定部分
			// The startup program begins at image offset 0 with a RAM write of the project config:
			// Sio, servo response and the reference table are turned off, and EEPROM run is turned
			// on. The offsets 0, 9, 18, 27 and 38 are packed back to back. Each two-byte RAM write
			// takes 9 bytes and each ROM-to-RAM copy takes 11, as the 456 + i*11 stride below also
			// assumes.
			var cf = new CONFIG(0, 1);
			cf.Bytes = MainForm.Rcb4Settings.Config.Bytes;
			
			// RCB4通信設定
			cf.EnableSio = CONFIG.OptEnable.Disable;						// ONにするとRCB4RCへの接続は無視される
			cf.EnableRunEeprom = CONFIG.OptEnable.Enable;					// ONにすると通電時にEEPROMアドレスに保存されているプログラムが起動する
			cf.EnableServoResponse = CONFIG.OptEnable.Disable;				// ONにすると全サーボのオリジナルの応答速度を無視して、指定された速度で動作する
			cf.EnableReferenceTable = CONFIG.OptEnable.Disable;				// ONにするとADコンバータの値をJumpコマンドの条件判定に利用できる
			
			resultbuff.Bytes = Command.MoveComToRam(0, cf.Bytes);
			date_bl.Replace(0, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 1;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsSystem));
			
			// RAM 56 gets the motion mask 0xFF,0x03, and RAM 58 then gets two zero bytes.
			resultbuff.Bytes = Command.MoveComToRam(56, new byte[]{0xff, 0x03});	// Motion Mask
			date_bl.Replace(9, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 2;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsSystem));
			
			resultbuff.Bytes = Command.MoveComToRam(58, new byte[2]);
			date_bl.Replace(18, resultbuff.Bytes);
			
			// ADリファレンス設定のコピー
			resultbuff.Bytes = Command.MoveRomToRam(0x8F6, Rcb4.AdReferenceAddress, 0x16);
			// The copy above loads 0x16 bytes into the AD reference area from ROM 0x8F6, where the
			// AdcReference bytes are placed further down.
			date_bl.Replace(27, resultbuff.Bytes);
			
			// サーボRAMアドレス表のコピー
			resultbuff.Bytes = Command.MoveRomToRam(0x5DE, 0x44, 0x46);
			// Copies 0x46 bytes to RAM 0x44 from the table at ROM 0x5DE, which the servo loop
			// fills with two bytes per servo.
			date_bl.Replace(423, resultbuff.Bytes);
			
			// サーボ設定部分のコピー
			for(int i = 0;i < MainForm.Rcb4Settings.ServoConfigParams.Count; i++){
				DictionaryEntry item = MainForm.Rcb4Settings.ServoConfigParams[i];
				ServoItem inf = (ServoItem)item.Value;
				// Each servo slot is copied from ROM 0x626 + i*SlotSize to RAM SlotBase +
				// i*SlotSize. The image lays slot data every 20 bytes from 0x626, so SlotSize must
				// match that stride. The command itself lands at 38 + i*Count; for example, with
				// 11-byte commands entry 2 lands at 38 + 2*11 = 60.
				resultbuff.Bytes = Command.MoveRomToRam(0x626 + i * ServoItem.SlotSize, ServoItem.SlotBase + i * ServoItem.SlotSize, ServoItem.SlotSize);
				date_bl.Replace(38 + i * resultbuff.Count, resultbuff.Bytes);
				
				if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				progress = 2 + (i * 0.25f);
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsServo));
			}
			// ROM 0x90C later receives the word 0x34C, and this copies it to RAM 0x8A. 0x34C is
			// also where the 0x0B-byte KRI-3 block from ROM 0x90E is loaded next.
			resultbuff.Bytes = Command.MoveRomToRam(0x90C, 0x8A, 0x02);
			date_bl.Replace(445, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 11;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsJumpVector));
			resultbuff.Bytes = Command.MoveRomToRam(0x90E, 0x34C, 0x0B);	//　KRI-3
			date_bl.Replace(434, resultbuff.Bytes);

			int d, t;
			// Thirty-two 8-byte jump-vector entries are copied from ROM 2331 + i*8 to RAM 855 +
			// i*8. 855 is 0x357, which follows right after the KRI-3 block (0x34C + 0x0B). The
			// copy commands sit at 456 + i*11, so the last one ends at 808.
			for(int i = 0; i < 32; i++){
				d = 2331 + i * 8;
				t = 855 + i * 8;
				resultbuff.Bytes = Command.MoveRomToRam(d, t, 0x08);
        		d = 456 + i * 11;
        		date_bl.Replace(d, resultbuff.Bytes);
				
				if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				
				progress = 11 + (i * 0.25f);
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsJumpVector));
			}
			
			// ROM 2329 later receives 0x357, the RAM start of the jump-vector table, and this
			// copies that word to RAM 0x8C.
			resultbuff.Bytes = Command.MoveRomToRam(2329, 0x8C, 0x02);
			date_bl.Replace(808, resultbuff.Bytes);
			
			// LinkFree and then LinkHold are each built over every servo number from 0 to
			// ServoCount-1, and they are placed at 830 and 934.
			resultbuff.Clear();
			for(int i = 0; i < Rcb4.ServoCount; i++){
				resultbuff.Add((byte)i);
			}
			resultbuff.Bytes = Command.LinkFree(resultbuff.Bytes);
			date_bl.Replace(830, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 24;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsStartup));
			
			resultbuff.Clear();
			for(int i = 0; i < Rcb4.ServoCount; i++){
				resultbuff.Add((byte)i);
			}
			resultbuff.Bytes = Command.LinkHold(resultbuff.Bytes);
			date_bl.Replace(934, resultbuff.Bytes);
			
			// サーボを目標位置にする
			Dictionary<int, int> mlist = new Dictionary<int, int>();
			// Key -1 carries 0xFF alongside the servo entries. Each servo gets 7500 unless isHome
			// is set and HomePosition has an entry for that servo's device number.
			mlist.Add(-1, 0xFF);
			for(int i = 0;i < MainForm.Rcb4Settings.ServoConfigParams.Count; i++){
				DictionaryEntry item = MainForm.Rcb4Settings.ServoConfigParams[i];
				ServoItem inf = (ServoItem)item.Value;
				int pos = 7500;
				
				// ホームポジションの値を取得
				if(isHome){
					if(MainForm.Rcb4Settings.HomePosition.ContainsKey((int)inf.DeviceNumber)){
						pos = MainForm.Rcb4Settings.HomePosition[(int)inf.DeviceNumber];
					}
				}
				
				mlist.Add((int)inf.DeviceNumber, pos);
			}
			resultbuff.Bytes = Command.RunConstFrameServo(mlist);
			date_bl.Replace(1013, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			
			progress = 25;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsStartup));
			
			// RAM 0 is reloaded from the two config bytes that are stored at ROM 0x5DC further
			// down.
			resultbuff.Bytes = Command.MoveRomToRam(0x5DC, 0x0, 0x02);
			date_bl.Replace(819, resultbuff.Bytes);
			
			// The startup program then calls the startup motion, from offset 1092.
			int adr = MainForm.Rcb4Settings.GetStartupMotionAddress();
			resultbuff.Bytes = Command.Call(adr);
			date_bl.Replace(1092, resultbuff.Bytes);
			
			// 起動開始位置を動作データの位置に変更
			byte[] p0 = Command.MoveComToRam(0x3c, ByteConverter.Int16ToByteArray(5));
			// RAM 0x3C is set to 5. Then 0x8000 is subtracted from it without storing the result,
			// and the compare-jump goes to 918 on less-than. Offset 918 is right after p0 (909
			// plus 9 bytes for a two-data-byte RAM write), so the jump target is p1.
			byte[] p1 = Command.Sub(Command.DeviceTypes.Data, Command.DeviceTypes.Ram_Comv, 
			                             Command.SubstitutionTypes.NotComputationResult, 0, 0x3c, 0, 0, 0x02, 
			                             ByteConverter.Int16ToByteArray(0x8000));
			byte[] p2 = Command.CompareJump(918, Command.CalcResultTypes.LessThan);
			resultbuff.Clear();
			resultbuff.AddRange(p0);
			resultbuff.AddRange(p1);
			resultbuff.AddRange(p2);
			date_bl.Replace(909, resultbuff.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 26;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsStartup));
			
			// 優先動作
			ByteList comp = new ByteList();
			// The priority-motion block at 0x44B starts by ORing in a config word that has only
			// GreenLED and the reference-table bit set.
			cf = new CONFIG();
			cf.AddRange(new byte[2]);
			cf.GreenLED = CONFIG.OptEnable.Enable;
			cf.EnableReferenceTable = CONFIG.OptEnable.Enable;
			resultbuff.Bytes = Command.Or(Command.DeviceTypes.Data, Command.DeviceTypes.Ram_Comv, 
			                                   Command.SubstitutionTypes.Normal, 
			                                   0, 0, 0, 0, 0, cf.Bytes);
			comp.Append(resultbuff.Bytes);
			// use_adport becomes true if any priority motion uses AD0 to AD9. A break inside the
			// switch only leaves the switch, so the check after it is what stops the loop. If
			// use_adport is set, the block also zeroes RAM 0x38.
			bool use_adport = false;
			foreach(PriorityMotion p in MainForm.Rcb4Settings.PriorityMotionCollection.AllValues){
				if(p == null){
					continue;
				}
				switch(p.Port){
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD0:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD1:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD2:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD3:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD4:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD5:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD6:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD7:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD8:
          case LanraTro.Rcb4.Rcb4.PeripheralPorts.AD9:
          	use_adport = true;
					break;
				}
				if(use_adport){
					break;
				}
			}
			if(use_adport){
				comp.Append(Command.MoveComToRam(0x38, new byte[2]));	// Motion Polling
			}
			cf = new CONFIG();
			cf.AddRange(new byte[]{0xff,0xff});
			cf.EnableReferenceTable = CONFIG.OptEnable.Disable;
			// Then it ANDs with a word of all ones except the reference-table bit, which clears
			// that bit again.
			resultbuff.Bytes = Command.And(Command.DeviceTypes.Data, Command.DeviceTypes.Ram_Comv, 
			                                    Command.SubstitutionTypes.Normal, 
			                                    0, 0, 0, 0, 0, cf.Bytes);
			comp.Append(resultbuff.Bytes);
			
			foreach(PriorityMotion p in MainForm.Rcb4Settings.PriorityMotionCollection.AllValues){
				if(p == null){
					continue;
				}
				// PriorityMotionCommand can return an empty list, and such motions add nothing to
				// the block.
				resultbuff = PriorityMotionCommand(p);
				if(resultbuff.Count != 0){
					comp.Append(resultbuff.Bytes);
				}
			}
			
			// The block ends with a jump back to 0x44B, so the priority checks repeat endlessly; a
			// 0xFF byte follows the jump.
			comp.Append(Command.Jump(0x44B));
			comp.Add(0xFF);
			date_bl.Replace(0x44B, comp.Bytes);
			
			// ROM 0x5DC gets the project's config with servo response off and EEPROM run on; the
			// startup copy at offset 819 loads it into RAM 0.
			cf = new CONFIG(MainForm.Rcb4Settings.Config);
			cf.EnableServoResponse = CONFIG.OptEnable.Disable;			// ONにすると全サーボのオリジナルの応答速度を無視して、指定された速度で動作する
			cf.EnableRunEeprom = CONFIG.OptEnable.Enable;				// ONにすると通電時にEEPROMアドレスに保存されているプログラムが起動する
			date_bl.Replace(0x5DC, cf.Bytes);
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 30;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsSystemData));
			
			// コンフィグ設定ブロック
			ByteList fl = new ByteList();
			// servos is filled from ServoConfigParams in the same order and is indexed by i in the
			// loop below.
			NameObjectCollection servos = new NameObjectCollection();
			
			for(int i = 0;i < MainForm.Rcb4Settings.ServoConfigParams.Count; i++){
				DictionaryEntry item = MainForm.Rcb4Settings.ServoConfigParams[i];
				servos.Add(item.Key.ToString(), item.Value);
			}
			
			// トリムデータの書き出し引数がtrueの場合はROMからデータを読み込む
			if(MainForm.SystemEnv.OverwriteTrimData){
				byte[] readCommand = new byte[7];
				byte[] res = new byte[103];
				int[] trims = new int[Rcb4.ServoCount];
				
				for(int i = 0; i < 7; i++){
					readCommand = Command.MoveRomToCom(0x626 + (i * 100), 100);
					if(!Command.Synchronize(MainForm.Rcb4Settings.ComPort, readCommand, ref res)){
						e.Cancel = true;
						return;
					}
					int q = i * 5;
					trims[q] = (Int16)ByteConverter.ByteArrayToInt16(new byte[]{res[4], res[5]});
					trims[q + 1] = (Int16)ByteConverter.ByteArrayToInt16(new byte[]{res[24], res[25]});
					trims[q + 2] = (Int16)ByteConverter.ByteArrayToInt16(new byte[]{res[44], res[45]});
					trims[q + 3] = (Int16)ByteConverter.ByteArrayToInt16(new byte[]{res[64], res[65]});
					trims[q + 4] = (Int16)ByteConverter.ByteArrayToInt16(new byte[]{res[84], res[85]});
				}
				for(int i = 0;i < Rcb4.ServoCount; i++){
					DictionaryEntry item = MainForm.Rcb4Settings.ServoConfigParams[i];
					((ServoItem)item.Value).Trim = trims[i];
				}
			}
			
			for(int i = 0;i < MainForm.Rcb4Settings.ServoConfigParams.Count; i++){
				DictionaryEntry item = servos[i];
				ServoItem inf = (ServoItem)item.Value;
				// Only servos in Normal or Extern mode put their RAM address into the table at
				// 0x5DE; all others put 0xFFFF. Frames and Position are reset to 0 and 7500 on the
				// ServoItem before its data is laid into the slot at 0x626 + i*20.
				int ramadr = 0xFFFF;
				
				if(inf.Mode == ServoItem.Modes.Normal || inf.Mode == ServoItem.Modes.Extern){
					ramadr = inf.RamAddress;
				}
				inf.Frames = 0;
				inf.Position = 7500;
				
				int romadr = 0x626 + (i * 20);
				
				if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				
				// From here on, progress advances cumulatively from the last fixed value and is
				// truncated to an int when it is reported.
				progress += 0.3f;
				
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsStartup));
				resultbuff.Bytes = Command.MoveComToRom(romadr, inf.Data.ToByteArray());
				date_bl.Replace(romadr, inf.Data.ToByteArray());
				
				fl.AddRange(ByteConverter.Int16ToByteArray(ramadr));
			}
			date_bl.Replace(0x5DE, fl.Bytes);
			
			// ADリファレンス
			date_bl.Replace(0x8F6, MainForm.Rcb4Settings.AdcReference.Bytes);
			// 0x8F6 gets the AD reference bytes, and 0x90C gets the word 0x34C that the startup
			// program copies to RAM 0x8A.
			date_bl.Replace(0x90C, ByteConverter.Int16ToByteArray(0x34C));
			
			if(bw.CancellationPending){
				e.Cancel = true;
				return;
			}
			progress = 40;
			bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsJumpVectorData));
			// The KRI-3 data goes at 0x90E, the source of the 0x0B-byte copy to RAM 0x34C.
			date_bl.Replace(0x90E, MainForm.Rcb4Settings.Kri3.Data.Bytes);
			
			int sp = 0;
			StringList vs = new StringList();
			
			// JumpVectorテーブルの書込みデータを作成
			foreach(string key in MainForm.Rcb4Settings.MotionDataCollection.AllKeys){
				// Only the first 32 motions with non-zero ButtonData and either a ButtonValue or
				// an AD port become entries. Motions found after the table is full are ignored.
				if(vs.Count >= 32){
					break;
				}
				Motion md = (Motion)MainForm.Rcb4Settings.MotionDataCollection[key];
				if(md.ButtonData == 0){
					continue;
				}
				// sp is the RAM address the entry compares: 0x34C + 4 with a word compare for a
				// button value, or 0x34C + ADPort + 5 with a byte compare for an AD port. The
				// button value's bytes are swapped, so 0x1234 gives cv 0x12 and val 0x3412.
				sp = 0x34C;
				
				ByteList s = new ByteList();
				int val = 0;
				Command.Sizebit sb = Command.Sizebit.Byte;
				if(md.ButtonValue != 0){
					sp += 4;
					sb = Command.Sizebit.Word;
					val = md.ButtonValue;
					byte cv = (byte)(val >> 8);
					val = (((byte)val) << 8) + cv;
				}else{
					if(md.ADPort == 0){
						continue;
					}
					sp += md.ADPort + 5;
					sb = Command.Sizebit.Byte;
					val = md.AdValue;
				}
				
				s.Bytes = Command.JumpVectorRegistCall(false, sb, true, 
				                                            md.CompareType, val, sp, md.Address);
				// Entries are kept as comma text and are parsed back into resultbuff when they are
				// written.
				vs.Add(s.CommaText);
			}
			// Unused slots are padded with 0x80 followed by seven zeros, so the table always has
			// 32 entries at 2331 + i*8. It ends at 2587 (0xA1B), where the title begins.
			for(int i = 32 - vs.Count;i > 0; i--){
				ByteList s = new ByteList();
				s.Bytes = new byte[]{0x80,0x00,0x00,0x00,0x00,0x00,0x00,0x00};
				vs.Add(s.CommaText);
			}
			int a = 0;
			for(int i = 0; i < vs.Count; i++){
				 resultbuff.CommaText = vs[i];
				 a = 2331 + i * 8;
				 date_bl.Replace(a, resultbuff.Bytes);
				 if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				progress += 0.2f;
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsJumpVectorData));
			}
			// 2329 holds 0x357, the RAM address the table is copied to.
			date_bl.Replace(2329, ByteConverter.Int16ToByteArray(0x357));
			
			// The title fills a 32-byte field at 0xA1B. Each char is cast to its low byte, control
			// characters become spaces, and the rest of the field is padded with spaces. An empty
			// title leaves the field at 0xFF.
			if(projectTitleTextBox.Text != string.Empty){
				char[] ptt = projectTitleTextBox.Text.ToCharArray();
				byte[] bas = new byte[32];
				for(int i = 0; i < ptt.Length; i++){
					if(!char.IsControl(ptt[i])){
						bas[i] = (byte)ptt[i];
					}else{
						bas[i] = 0x20;
					}
				}
				for(int i = ptt.Length; i < 32; i++){
					bas[i] = 0x20;
				}
				date_bl.Replace(0xA1B, bas);
			}
			
			// そしてライトする〜
			sp = 0;
			// The image is sent in the chunks returned by HexCodes(0x80). sp advances by each
			// chunk's length, so each chunk goes to the ROM address equal to its offset in the
			// image.
			foreach(byte[] b in date_bl.HexCodes(0x80)){
				byte[] cmd = Command.MoveComToRom(sp, b);
				if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				progress += 0.25f;
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, Resources.SettingsStartup));
				// A failed send cancels the job.
				if(!MainForm.SendCommandWithoutMessage(cmd, ref result)){
					e.Cancel = true;
					return;
				}
				sp += b.Length;
			}
			
			// モーションデータをRCB4に書込む
			foreach(string key in MainForm.Rcb4Settings.MotionDataCollection.AllKeys){
				Motion md = (Motion)MainForm.Rcb4Settings.MotionDataCollection[key];
				ByteList s = new ByteList();
				
				if(bw.CancellationPending){
					e.Cancel = true;
					return;
				}
				progress += 0.5f;
				bw.ReportProgress((int)progress, string.Format(Resources.Writing, string.Format(Resources.SettingsMotionData, md.Name)));
				
				// A motion's data strings are appended and written from its Address in chunks, in
				// the same way as the image. A motion without data gets a Return followed by 0xFF,
				// so calling it returns at once.
				if(md.MotionData != null && md.MotionData.Count != 0){
					foreach(string dtr in md.MotionData){
						s.Append(new string[]{dtr});
					}
					
					sp = md.Address;
					foreach(byte[] b in s.HexCodes(0x80)){
						resultbuff.Bytes = Command.MoveComToRom(sp, b);
						if(!MainForm.SendCommandWithoutMessage(resultbuff.Bytes, ref result)){
							e.Cancel = true;
							return;
						}
						sp += b.Length;
					}
				}else{
					resultbuff.Bytes = Command.Return();
					resultbuff.Add(0xFF);
					resultbuff.Bytes = Command.MoveComToRom(md.Address, resultbuff.Bytes);
					if(!MainForm.SendCommandWithoutMessage(resultbuff.Bytes, ref result)){
						e.Cancel = true;
						return;
					}
				}
			}
			
			// Returnを書き込んで終了
			resultbuff.Bytes = Command.Return();
			// Finally, a Return and 0xFF are written to Rcb4.NoMotionAddress through a Move from
			// Data to Flash.
			resultbuff.Add(0xFF);
			resultbuff.Bytes = Command.Move(Command.DeviceTypes.Data, Command.DeviceTypes.Flash, 
			                         0, Rcb4.NoMotionAddress, 0, 0, 0, resultbuff.Bytes);
			if(!MainForm.SendCommandWithoutMessage(resultbuff.Bytes, ref result)){
				e.Cancel = true;
				return;
			}
			
			// A Result of 100 marks a completed run; a cancelled run sets e.Cancel and leaves
			// Result unset.
			e.Result = 100;
			#endregion
		}
	}
}
