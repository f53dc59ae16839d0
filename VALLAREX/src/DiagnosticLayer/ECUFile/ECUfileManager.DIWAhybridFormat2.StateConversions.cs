/*
 * Turns raw integers into members of the SubClasses state enums. Each method first maps the
 * sentinels Constants.i32Error and Constants.i32NotAvailable to NotDefined. It then compares
 * either the whole integer or a small bit field cut from it against every declared member of the
 * target enum. A value that matches no member also yields NotDefined, so callers get NotDefined
 * instead of an exception or an undeclared enum value. The methods share no state and can be
 * called in any order.
 */
namespace VALLAREX.DiagnosticLayer.ECUFile {
	using System;
	using System.Collections.Generic;
	using VALLAREX.BasisApplicationLayer.Defines;
	using System.IO.Ports;

	public partial class ECUfileManager : IECUFileManager {
		internal partial class ECUfileParserDIWAhybridFormat2 {

			/// <summary>
			/// Decodes only the bit-array positions 0 to 3 of the input, so any bits above them
			/// have no effect on the result.
			/// </summary>
			private SubClasses.stateDeviceManager_SC_Type Int2stateDeviceManager_SC_Type(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.stateDeviceManager_SC_Type.NotDefined;
				}
            
				//read 4 bit from lowerd 4 bits
				System.Collections.BitArray tmpBits         = BasisApplicationLayer.Converter.Converter.IntToBitArray(value);
				// A fresh 4-bit array holds the field, so the decoded number is always between 0
				// and 15.
				System.Collections.BitArray tmpBitsUSBmode  = new System.Collections.BitArray(4);
				tmpBitsUSBmode[0]                           = tmpBits[0];
				tmpBitsUSBmode[1]                           = tmpBits[1];                                                          
				tmpBitsUSBmode[2]                           = tmpBits[2];                                                
				tmpBitsUSBmode[3]                           = tmpBits[3];                              
				int[]tmpG04                                 = new int[1];
				// BitArray.CopyTo puts index 0 in the least significant bit of the int. For
				// example, indices 0..3 holding true,false,true,false give 1 + 4 = 5.
				tmpBitsUSBmode.CopyTo(tmpG04, 0);

				// Enum.GetValues returns the declared members, so a field value with no member
				// falls through the loop to NotDefined.
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.stateDeviceManager_SC_Type)))
				{
					if(tmpG04[0] == enVal)
					{
						return (SubClasses.stateDeviceManager_SC_Type)enVal;
					}
				}
				return SubClasses.stateDeviceManager_SC_Type.NotDefined; 
			}
        
			/// <summary>
			/// Same decoding as Int2stateDeviceManager_SC_Type, but reads bit-array positions 4 to
			/// 7, so both methods can take the same packed integer and each pick out its own field.
			/// </summary>
			private SubClasses.stateDeviceManager_MC_Type Int2stateDeviceManager_MC_Type(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.stateDeviceManager_MC_Type.NotDefined;
				}
            
				//read 4 bit from upper 4 bits;
				System.Collections.BitArray tmpBits         = BasisApplicationLayer.Converter.Converter.IntToBitArray(value);
				System.Collections.BitArray tmpBitsUSBmode  = new System.Collections.BitArray(4);
				// Position 4 becomes bit 0 of the field, which drops the offset. For example,
				// positions 4..7 holding false,true,true,false give 2 + 4 = 6, not 96.
				tmpBitsUSBmode[0]                           = tmpBits[4];
				tmpBitsUSBmode[1]                           = tmpBits[5];                                                          
				tmpBitsUSBmode[2]                           = tmpBits[6];                                                
				tmpBitsUSBmode[3]                           = tmpBits[7];                                 
				int[]tmpG04                                 = new int[1];
				tmpBitsUSBmode.CopyTo(tmpG04, 0);

				foreach(int enVal in Enum.GetValues(typeof(SubClasses.stateDeviceManager_MC_Type)))
				{
					if(tmpG04[0] == enVal)
					{
						return (SubClasses.stateDeviceManager_MC_Type)enVal;
					}
				}
				return SubClasses.stateDeviceManager_MC_Type.NotDefined; 
			}

			/// <summary>
			/// Matches the whole integer, with no bit extraction. Negative or out-of-range inputs
			/// therefore end as NotDefined.
			/// </summary>
			private SubClasses.DeviceStatusSUCType Int2DeviceStatusSUCType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.DeviceStatusSUCType.NotDefined;
				}
            
				// The first member whose integer equals the input is returned. If two members
				// share a value, whichever Enum.GetValues lists first is returned.
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.DeviceStatusSUCType)))
				{
					if(value == enVal)
					{
						return (SubClasses.DeviceStatusSUCType)enVal;
					}
				}
				return SubClasses.DeviceStatusSUCType.NotDefined; 
			}

			private SubClasses.DeviceStatusASMType Int2DeviceStatusASMType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.DeviceStatusASMType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.DeviceStatusASMType)))
				{
					if(value == enVal)
					{
						return (SubClasses.DeviceStatusASMType)enVal;
					}
				}
				return SubClasses.DeviceStatusASMType.NotDefined; 
			}

			/// <summary>
			/// Only bit-array positions 0 and 1 are decoded, so the field value lies in 0 to 3.
			/// Members declared above 3 can never be returned.
			/// </summary>
			private SubClasses.MagnetizationASMType Int2MagnetizationASMType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.MagnetizationASMType.NotDefined;
				}
            
				//read 2 bit from 0 bits
				System.Collections.BitArray tmpBits         = BasisApplicationLayer.Converter.Converter.IntToBitArray(value);
				// A 2-bit array is used here, so CopyTo leaves the higher bits of the int zero.
				// For example, positions 0 and 1 holding true,true give 3.
				System.Collections.BitArray tmpBitsUSBmode  = new System.Collections.BitArray(2);
				tmpBitsUSBmode[0]                           = tmpBits[0];
				tmpBitsUSBmode[1]                           = tmpBits[1];                                                          
            
				int[]tmpG04                                 = new int[1];
				tmpBitsUSBmode.CopyTo(tmpG04, 0);

				foreach(int enVal in Enum.GetValues(typeof(SubClasses.MagnetizationASMType)))
				{
					if(tmpG04[0] == enVal)
					{
						return (SubClasses.MagnetizationASMType)enVal;
					}
				}
				return SubClasses.MagnetizationASMType.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup, like Int2DeviceStatusSUCType. An input such as 0x0102 only
			/// matches a member declared with exactly that value.
			/// </summary>
			private SubClasses.LimitStatusPWLType Int2LimitStatusPWLType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.LimitStatusPWLType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.LimitStatusPWLType)))
				{
					if(value == enVal)
					{
						return (SubClasses.LimitStatusPWLType)enVal;
					}
				}
				return SubClasses.LimitStatusPWLType.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup with the same sentinel and fallback handling as the other direct
			/// conversions.
			/// </summary>
			private SubClasses.LimitStatusVTLType Int2LimitStatusVTLType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.LimitStatusVTLType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.LimitStatusVTLType)))
				{
					if(value == enVal)
					{
						return (SubClasses.LimitStatusVTLType)enVal;
					}
				}
				return SubClasses.LimitStatusVTLType.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup. Any bits set beyond a declared member's value make the match
			/// fail and produce NotDefined.
			/// </summary>
			private SubClasses.LimitStatusFTCType Int2LimitStatusFTCType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.LimitStatusFTCType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.LimitStatusFTCType)))
				{
					if(value == enVal)
					{
						return (SubClasses.LimitStatusFTCType)enVal;
					}
				}
				return SubClasses.LimitStatusFTCType.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup into DCLC_ES_Type. There is no masking, so the caller must pass
			/// the isolated field, not a packed word.
			/// </summary>
			private SubClasses.DCLC_ES_Type Int2DCLC_ES_Type(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.DCLC_ES_Type.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.DCLC_ES_Type)))
				{
					if(value == enVal)
					{
						return (SubClasses.DCLC_ES_Type)enVal;
					}
				}
				return SubClasses.DCLC_ES_Type.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup into DCLC_ASM_Type, with the same handling as Int2DCLC_ES_Type.
			/// </summary>
			private SubClasses.DCLC_ASM_Type Int2DCLC_ASM_Type(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.DCLC_ASM_Type.NotDefined;
				}

				foreach(int enVal in Enum.GetValues(typeof(SubClasses.DCLC_ASM_Type)))
				{
					if(value == enVal)
					{
						return (SubClasses.DCLC_ASM_Type)enVal;
					}
				}
				return SubClasses.DCLC_ASM_Type.NotDefined; 
			}

			/// <summary>
			/// Whole-value lookup. Unlike the _SC_ and _MC_ conversions, it reads no nibble, so the
			/// full integer must equal a member.
			/// </summary>
			private SubClasses.StateDeviceManagerType Int2StateDeviceManagerType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.StateDeviceManagerType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.StateDeviceManagerType)))
				{
					if(value == enVal)
					{
						return (SubClasses.StateDeviceManagerType)enVal;
					}
				}
				return SubClasses.StateDeviceManagerType.NotDefined; 
			}
        
			/// <summary>
			/// Whole-value lookup into StateDeviceESType. Sentinels and unmatched values both give
			/// NotDefined.
			/// </summary>
			private SubClasses.StateDeviceESType Int2StateDeviceESType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.StateDeviceESType.NotDefined;
				}

				foreach(int enVal in Enum.GetValues(typeof(SubClasses.StateDeviceESType)))
				{
					if(value == enVal)
					{
						return (SubClasses.StateDeviceESType)enVal;
					}
				}
				return SubClasses.StateDeviceESType.NotDefined; 
			}
        
			/// <summary>
			/// Whole-value lookup into StateDeviceASMType, following the same three steps: sentinel
			/// check, member scan, NotDefined fallback.
			/// </summary>
			private SubClasses.StateDeviceASMType Int2StateDeviceASMType(int value)
			{
				//Unused value = NotDefined
				if (value == Constants.i32Error || value == Constants.i32NotAvailable)
				{
					return SubClasses.StateDeviceASMType.NotDefined;
				}
            
				foreach(int enVal in Enum.GetValues(typeof(SubClasses.StateDeviceASMType)))
				{
					if(value == enVal)
					{
						return (SubClasses.StateDeviceASMType)enVal;
					}
				}
				// Reached for any value that passed the sentinel check but is not declared in
				// StateDeviceASMType.
				return SubClasses.StateDeviceASMType.NotDefined; 
			}
            
		}
	}
}
