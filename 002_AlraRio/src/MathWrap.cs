/*
 * Gives Lua static helpers for Unity random numbers, rounded integer division and remainder,
 * lowercase hex MD5 of UTF-8 text, and 32-bit bitwise operations.
 */
using System;
using UnityEngine;
using SLua;
using System.Security.Cryptography;
using System.Text;

[CustomLuaClass]
public class MathWrap
{
	// 范围  [0.0f, 1.0f]
	public static float GetValueF()
	{
		return UnityEngine.Random.value;
	}

	public static int RangeI(int min, int max)
	{
		// Unity's integer Range excludes max: RangeI(0, 3) returns 0, 1 or 2.
		return UnityEngine.Random.Range(min, max);
	}

	public static float RangeF(float min, float max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	//整除（除数、被除数按浮点数运算，整除结果为int64）
	public static long IntegerDivide(double dividend, double dividor)
	{
		// Both operands are rounded with Math.Round, which sends .5 to the even neighbour, then
		// divided truncating toward zero: 7.6 / 2.4 gives 8 / 2 = 4, and -7 / 2 gives -3. A
		// divisor that rounds to 0, such as 0.4, throws DivideByZeroException.
		return (long)Math.Round(dividend) / (long)Math.Round(dividor);
	}

	//取余（除数、被除数按浮点数运算，取余结果为int64）
	public static long IntegerRemainder(double dividend, double dividor)
	{
		// The sign follows the dividend: -7 % 2 gives -1.
		return (long)Math.Round(dividend) % (long)Math.Round(dividor);
	}

	//四舍五入到整数
	public static long RoundToInteger(double val)
	{
		return (long)Math.Round(val);
	}

	/// <summary>  
	/// 计算MD5  
	/// </summary>  
	/// <param name="text">计算计算的字符串</param>  
	/// <returns>MD5结果</returns>  
	public static string Md5(string text)
	{
		MD5 md5 = MD5.Create();
		byte[] data = Encoding.UTF8.GetBytes(text);
		data = md5.ComputeHash(data);
		return HexEncode(data);
	}

	/// <summary>  
	/// 字节转16进制字符串  
	/// </summary>  
	private static string HexEncode(byte[] buf)
	{
		StringBuilder sb = new StringBuilder(buf.Length * 2);
		for (int i = 0; i < buf.Length; i++)
		{
			// Each byte becomes two lowercase hex digits, so an MD5 hash gives 32 characters.
			sb.AppendFormat("{0:x2}", buf[i]);
		}
		return sb.ToString();
	}

	//位操作
	public static int binaryAnd(int a, int b)
	{
		return a & b;
	}

	public static int binaryOr(int a, int b)
	{
		return a | b;
	}

	public static int binaryNeg(int a)
	{
		return ~a;
	}

	public static int binaryExclusiveOR(int a, int b)
	{
		return a ^ b;
	}

	public static int binaryShiftLeft(int a, int n)
	{
		// C# keeps only the low five bits of n, so a shift by 33 acts as a shift by 1.
		return a << n;
	}

	public static int binaryShiftRight(int a, int n)
	{
		// The shift is arithmetic: the sign bit is copied in, so -8 >> 1 gives -4.
		return a >> n;
	}
}
