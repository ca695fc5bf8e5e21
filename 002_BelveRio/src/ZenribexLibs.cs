using System;
using System.Collections.Generic;
using LibUsbDotNet;
using LibUsbDotNet.Info;
using LibUsbDotNet.Main;

namespace BelveRio
{
	public class ZenribexLibs
	{
		UsbRegDeviceList mRegDevices;
		public UsbDevice mUsbDevice;

		#region publicMembers

		public List<ZenribexLib> ZenribexS = new List<ZenribexLib>();

		#endregion

		#region publicFuncs

		public ZenribexLibs()
		{
			// The constructor scans at once, so ZenribexS is filled as soon as the object exists.
			Refresh();
		}

		public void Refresh() {
			//これまでのデータをクリア
			this.ZenribexS.Clear();

			mRegDevices = UsbDevice.AllDevices;
			UsbRegistry _regDevice = null;


			foreach (UsbRegistry _device in mRegDevices)
			{
				// Vid/Pidが一致した場合
				if (_device.Vid == 0x5754 && _device.Pid == 0x0101)
				{
					_regDevice = _device;

					// Open fills mUsbDevice, so after the loop this field holds only the last
					// board that opened, closed again below like every other.
					if (_regDevice != null && _regDevice.Open(out mUsbDevice))
					{
						// Only a whole-device handle, as with libusb-win32 or WinUSB filters,
						// needs SetConfiguration and ClaimInterface; other handles skip them.
						IUsbDevice wholeUsbDevice = mUsbDevice as IUsbDevice;

						if (!ReferenceEquals(wholeUsbDevice, null))
						{
							wholeUsbDevice.SetConfiguration(1);
							wholeUsbDevice.ClaimInterface(0);
						}

						UsbEndpointReader usbReader = mUsbDevice.OpenEndpointReader(ReadEndpointID.Ep03);
						UsbEndpointWriter usbVendorWriter = mUsbDevice.OpenEndpointWriter(WriteEndpointID.Ep02);
						// Flush drops any data still waiting on endpoint 3 so that later reads
						// start clean.
						usbReader.Flush();

						// The handle is closed again, so ZenribexLib.Open can claim the board.
						if (!ReferenceEquals(wholeUsbDevice, null))
						{
							wholeUsbDevice.ReleaseInterface(0);
						}
						mUsbDevice.Close();

						// The reader and writer go out of scope here, and ZenribexLib gets no handle
						// from this loop.
						ZenribexS.Add(new ZenribexLib());
					}
				}
			}
		}

		#endregion
	}

	static class STM32F10x_DBGMCU
	{
		/// <summary>
		/// DBGMCU_GetREVID 関数。
		/// リビジョンIDを返します。
		/// </summary>
		internal static byte[] DBGMCU_GetREVID()
		{
			return CommandByte(DBGMCU_FUNC.DBGMCU_GetREVID);
		}

		/// <summary>
		/// DBGMCU_GetDEVID 関数。
		/// デバイスIDを返します。
		/// </summary>
		internal static byte[] DBGMCU_GetDEVID()
		{
			return CommandByte(DBGMCU_FUNC.DBGMCU_GetDEVID);
		}

		/// <summary>
		/// 初期化情報格納バイト配列作成関数の実行本体。
		/// STM32F10X_DBGMCU分類の定義の全てはこの関数を呼び出します。
		/// </summary>
		/// <param name="_para">関数の種類。</param>
		/// <returns>初期化情報格納バイト配列。</returns>
		internal static byte[] CommandByte(DBGMCU_FUNC _para)
		{
			INSTRUCTION inst;

			inst = new INSTRUCTION();
			// The packet is always 64 bytes; any bytes past the marshalled structure stay zero.
			Byte[] buf = new Byte[64];

			inst.command = 21;
			inst.func = (byte)_para;

			// SizeOf gives the marshalled size of INSTRUCTION; Copy then writes that many bytes
			// into buf, so the structure must marshal to 64 bytes or fewer or the copy throws.
			int size = System.Runtime.InteropServices.Marshal.SizeOf(inst);
			IntPtr ip = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			// The memory from AllocHGlobal is uninitialised, so passing true asks StructureToPtr
			// to free old contents that are not there; false is the usual choice for a new block.
			System.Runtime.InteropServices.Marshal.StructureToPtr(inst, ip, true);
			System.Runtime.InteropServices.Marshal.Copy(ip, buf, 0, size);
			// FreeHGlobal runs only when the copy succeeds; an exception in StructureToPtr or Copy
			// leaves the block allocated.
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ip);

			return buf;
		}
	}

	static class STM32F10x_RCC
	{
		/// <summary>
		/// RCC_ADCCLKConfig 関数。
		/// PCLK2から供給されるADCクロックを設定します。
		/// </summary>
		/// <param name="_RCC_PCLK2">ADCクロックのソース。</param>
		internal static byte[] RCC_ADCCLKConfig(ADC_clock_source _RCC_PCLK2)
		{
			return CommandByte(RCC_FUNC.RCC_ADCCLKConfig, _RCC_PCLK2);
		}

		/// <summary>
		/// RCC_APB2PeriphClockCmd 関数。
		/// APB2時の周辺クロックを有効化または無効化します。
		/// </summary>
		/// <param name="_RCC_APB2Periph">有効または無効にする周辺機器。</param>
		/// <param name="_b">ENABLE:有効、DISABLE:無効。</param>
		internal static byte[] RCC_APB2PeriphClockCmd(APB2_peripheral _RCC_APB2Periph, bool _b)
		{
			return CommandByte(RCC_FUNC.RCC_APB2PeriphClockCmd, _RCC_APB2Periph, _b);
		}

		/// <summary>
		/// RCC_APB1PeriphClockCmd 関数。
		/// APB1時の周辺クロックを有効化または無効化します。
		/// </summary>
		/// <param name="_RCC_APB1Periph">有効または無効にする周辺機器。</param>
		/// <param name="_b">ENABLE:有効、DISABLE:無効。</param>
		internal static byte[] RCC_APB1PeriphClockCmd(APB1_peripheral _RCC_APB1Periph, bool _b)
		{
			return CommandByte(RCC_FUNC.RCC_APB1PeriphClockCmd, _RCC_APB1Periph, _b);
		}

		/// <summary>
		/// 初期化情報格納バイト配列作成関数の実行本体。
		/// STM32F10X_RCC分類の定義の全てはこの関数を呼び出します。
		/// </summary>
		/// <param name="_para">関数の種類。</param>
		/// <returns>初期化情報格納バイト配列。</returns>
		internal static byte[] CommandByte(RCC_FUNC _para, ADC_clock_source _type)
		{
			INSTRUCTION inst;

			inst = new INSTRUCTION();
			Byte[] buf = new Byte[64];

			inst.command = 30;
			inst.func = (byte)_para;
			// The enum value is cast straight to uint, so addr0 holds its numeric value unchanged.
			inst.addr0 = (uint)_type;

			int size = System.Runtime.InteropServices.Marshal.SizeOf(inst);
			IntPtr ip = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Runtime.InteropServices.Marshal.StructureToPtr(inst, ip, true);
			System.Runtime.InteropServices.Marshal.Copy(ip, buf, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ip);

			return buf;
		}
		internal static byte[] CommandByte(RCC_FUNC _para, APB2_peripheral _per, bool _b)
		{
			INSTRUCTION inst;

			inst = new INSTRUCTION();
			Byte[] buf = new Byte[64];

			inst.command = 30;
			inst.func = (byte)_para;
			// Convert.ToByte maps true to 1 and false to 0, so para5 carries the enable flag as a
			// single byte.
			inst.para5 = Convert.ToByte(_b);
			inst.addr0 = (uint)_per;

			int size = System.Runtime.InteropServices.Marshal.SizeOf(inst);
			IntPtr ip = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Runtime.InteropServices.Marshal.StructureToPtr(inst, ip, true);
			System.Runtime.InteropServices.Marshal.Copy(ip, buf, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ip);

			return buf;
		}

		internal static byte[] CommandByte(RCC_FUNC _para, APB1_peripheral _per, bool _b)
		{
			INSTRUCTION inst;

			inst = new INSTRUCTION();
			Byte[] buf = new Byte[64];

			inst.command = 30;
			inst.func = (byte)_para;
			inst.para5 = Convert.ToByte(_b);
			inst.addr0 = (uint)_per;

			int size = System.Runtime.InteropServices.Marshal.SizeOf(inst);
			IntPtr ip = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
			System.Runtime.InteropServices.Marshal.StructureToPtr(inst, ip, true);
			System.Runtime.InteropServices.Marshal.Copy(ip, buf, 0, size);
			System.Runtime.InteropServices.Marshal.FreeHGlobal(ip);

			return buf;
		}
	}

	class GPIOPortPin
	{
		internal STM32_GPIO gpio;
		internal GPIO_PIN pin;

		/// <summary>
		/// GPIOPortPinクラスのコンストラクタ。
		/// STM32MCUのポート名とピン名を指定し、当該クラスを初期化します。
		/// </summary>
		/// <param name="_g">ポートタイプを指定します。</param>
		/// <param name="_pin">ピン番号を指定します。</param>
		internal GPIOPortPin(STM32_GPIO _g, GPIO_PIN _pin)
		{
			gpio = _g;
			pin = _pin;
		}
	}
}
