/*
 * Keeps an int or uint in a small array, XOR-masked, so the plain number is never kept in a fixed
 * field. Each write takes a new key from TssSdtDataTypeFactory and stores the masked value one
 * position further round the array. TssSdtInt and TssSdtUint wrap a slot: they create it on first
 * use, convert implicitly to and from the primitive type, and compare by decoded value. Their ++
 * and -- operators return new wrappers.
 */
using System;

namespace SecurityDataType.V1
{
	#region 敏感变量基础类
	public class TssSdtIntSlot 
	{
		private int [] m_value;
		private int m_xor_key;
		private int m_index;
		
		public TssSdtIntSlot()
		{
			// The array length comes from the factory and must be above zero, otherwise the modulo
			// on the next line throws DivideByZeroException.
			this.m_value = new int[TssSdtDataTypeFactory.GetValueArraySize()];
			// The modulo keeps the start index inside the array as long as the factory's random
			// index is not negative.
			this.m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % this.m_value.Length;
		}
		
		public static TssSdtIntSlot NewSlot(TssSdtIntSlot slot)
		{
			CollectSlot(slot);
			TssSdtIntSlot new_slot = new TssSdtIntSlot();
			return new_slot;
		}
		
		static private void CollectSlot(TssSdtIntSlot slot)
		{
		}
		
		public void SetValue(int v)
		{
			// Only one key is kept, so after this write only the newest position decodes
			// correctly; older positions hold values masked with earlier keys.
			this.m_xor_key = TssSdtDataTypeFactory.GetIntXORKey();
			// The position moves forward with wrap-around. With length 3 and index 2, position 3
			// becomes 0.
			int new_value_pos = this.m_index + 1;
			if (new_value_pos == this.m_value.Length)
			{
				new_value_pos = 0;
			}
			this.m_value[new_value_pos] = v ^ this.m_xor_key;
			this.m_index = new_value_pos;
		}

		public int GetValue()
		{
			// Reads only the position that SetValue wrote last and unmasks it with the key stored
			// at that time.
			int v = this.m_value[this.m_index];
			v = v ^ this.m_xor_key;
			return v;
		}
	}
	
	public class TssSdtInt
	{
		public TssSdtInt()
		{
		}
		
		public static TssSdtInt NewTssSdtInt()
		{
			TssSdtInt v = new TssSdtInt();
			// Creates the slot immediately, while the plain constructor leaves it null until
			// GetValue or SetValue first runs.
			v.m_slot = TssSdtIntSlot.NewSlot(null);
			return v;
		}
		
		//返回原来值
		public int GetValue()
		{
			if (this.m_slot == null)
			{
				//暂时创建一个新空间，防止未初始化导致的程序奔溃
				this.m_slot = TssSdtIntSlot.NewSlot(null);
			}
			return this.m_slot.GetValue();
		}
		
		//存储加密后的值
		public void SetValue(int v)
		{
			if (this.m_slot == null)
			{
				//暂时创建一个新空间，防止未初始化导致的程序奔溃
				this.m_slot = TssSdtIntSlot.NewSlot(null);
			}
			this.m_slot.SetValue(v);
		}

		public override bool Equals(object obj)
		{
			// Equals keeps object reference equality, while the == operator below compares decoded
			// values.
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			int value = this.GetValue();
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("{0}", this.GetValue());
		}
		
		public static implicit operator int(TssSdtInt v)
		{
			// A null wrapper converts to 0.
			if (v == null)
			{
				return 0;
			}
			return v.GetValue();
		}
		
		public static implicit operator TssSdtInt(int v)
		{
			// Each conversion from int allocates a new wrapper with its own slot, so assigning a
			// number replaces the object instead of updating it.
			TssSdtInt sv = new TssSdtInt();
			sv.SetValue(v);
			return sv;
		}
		
		public static bool operator == (TssSdtInt a, TssSdtInt b)
		{
			// object.Equals is used for the null checks so they do not call this overloaded
			// operator again. Two nulls are equal; a null and a wrapper holding 0 are not, unlike
			// the implicit conversion to int.
			if (object.Equals(a, null) && object.Equals(b, null))
			{
				return true;  
			}
			
			if (!object.Equals(a, null) && !object.Equals(b, null))
			{
				return a.GetValue() == b.GetValue();
			}
			
			return false;
		}
		
		public static bool operator!= (TssSdtInt a, TssSdtInt b)
		{
			if (object.Equals(a, null) && object.Equals(b, null))
			{
				return false;  
			}
			
			if (!object.Equals(a, null) && !object.Equals(b, null))
			{
				return !(a.GetValue() == b.GetValue());
			}
			
			return true;
		}
		
		public static TssSdtInt operator ++ (TssSdtInt v)
		{
			// Returns a new wrapper and leaves v unchanged. A null operand counts as 0 and becomes
			// 1. int.MaxValue wraps to int.MinValue in C#'s default unchecked context.
			TssSdtInt newV = new TssSdtInt();
			
			if (v == null)
			{
				newV.SetValue(1);
			}
			else
			{
				int t = v.GetValue();
				t ++;
				newV.SetValue(t);
			}
			return newV;
		}
		
		public static TssSdtInt operator -- (TssSdtInt v)
		{
			TssSdtInt newV = new TssSdtInt();

			if (v == null)
			{
				// A null operand counts as 0, so the result is -1.
				newV.SetValue(-1);
			}
			else
			{
				int t = v.GetValue();
				t --;
				newV.SetValue(t);
			}
			return newV;
		}

		private TssSdtIntSlot m_slot = null;
	}
	#endregion
	
	#region 敏感变量基础类-unit32
	public class TssSdtUintSlot 
	{
		private uint [] m_value;
		private uint m_xor_key;
		private int m_index;
		public TssSdtUintSlot()
		{
			this.m_value = new uint[TssSdtDataTypeFactory.GetValueArraySize()];
			this.m_index = TssSdtDataTypeFactory.GetRandomValueIndex() % this.m_value.Length;
		}
		
		public static TssSdtUintSlot NewSlot(TssSdtUintSlot slot)
		{
			CollectSlot(slot);
			TssSdtUintSlot new_slot = new TssSdtUintSlot();
			return new_slot;
		}
		
		static private void CollectSlot(TssSdtUintSlot slot)
		{
		}
		
		public void SetValue(uint v)
		{
			// Same scheme as the int slot: a new key on each write, stored one position on,
			// wrapping to 0 at the end of the array.
			this.m_xor_key = TssSdtDataTypeFactory.GetUintXORKey();
			int new_value_pos = this.m_index + 1;
			if (new_value_pos == this.m_value.Length)
			{
				new_value_pos = 0;
			}
			this.m_value[new_value_pos] = v ^ this.m_xor_key;
			this.m_index = new_value_pos;
		}

		public uint GetValue()
		{
			uint v = this.m_value[this.m_index];
			v = v ^ this.m_xor_key;
			return v;
		}
	}
	
	public class TssSdtUint
	{
		public TssSdtUint()
		{
		}
		
		public static TssSdtUint NewTssSdtUint()
		{
			TssSdtUint v = new TssSdtUint();
			v.m_slot = TssSdtUintSlot.NewSlot(null);
			return v;
		}
		
		//返回原来值
		public uint GetValue()
		{
			if (this.m_slot == null)
			{
				//暂时创建一个新空间，防止未初始化导致的程序奔溃
				this.m_slot = TssSdtUintSlot.NewSlot(null);
			}
			return this.m_slot.GetValue();
		}
		
		//存储加密后的值
		public void SetValue(uint v)
		{
			if (this.m_slot == null)
			{
				//暂时创建一个新空间，防止未初始化导致的程序奔溃
				this.m_slot = TssSdtUintSlot.NewSlot(null);
			}
			this.m_slot.SetValue(v);
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			uint value = this.GetValue();
			return value.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("{0}", this.GetValue());
		}
		
		public static implicit operator uint(TssSdtUint v)
		{
			if (v == null)
			{
				return 0;
			}
			return v.GetValue();
		}
		
		public static implicit operator TssSdtUint(uint v)
		{
			TssSdtUint sv = new TssSdtUint();
			sv.SetValue(v);
			return sv;
		}
		
		public static bool operator == (TssSdtUint a, TssSdtUint b)
		{
			if (object.Equals(a, null) && object.Equals(b, null))
			{
				return true;  
			}
			
			if (!object.Equals(a, null) && !object.Equals(b, null))
			{
				return a.GetValue() == b.GetValue();
			}
			
			return false;
		}
		
		public static bool operator!= (TssSdtUint a, TssSdtUint b)
		{
			if (object.Equals(a, null) && object.Equals(b, null))
			{
				return false;  
			}
			
			if (!object.Equals(a, null) && !object.Equals(b, null))
			{
				return !(a.GetValue() == b.GetValue());
			}
			
			return true;
		}
		
		public static TssSdtUint operator ++ (TssSdtUint v)
		{
			TssSdtUint newV = new TssSdtUint();
			
			if (v == null)
			{
				// A null operand becomes 1. uint.MaxValue incremented wraps to 0 in the default
				// unchecked context.
				newV.SetValue(1);
			}
			else
			{
				uint t = v.GetValue();
				t ++;
				newV.SetValue(t);
			}
			return newV;
		}
		
		public static TssSdtUint operator -- (TssSdtUint v)
		{
			TssSdtUint newV = new TssSdtUint();

			if (v == null)
			{
				uint t = 0;
				// A null operand counts as 0, and decrementing wraps it to uint.MaxValue
				// (4294967295), where the int version gives -1.
				t --;
				newV.SetValue(t);
			}
			else
			{
				uint t = v.GetValue();
				t --;
				newV.SetValue(t);
			}
			return newV;
		}

		private TssSdtUintSlot m_slot = null;
	}
	#endregion
}
