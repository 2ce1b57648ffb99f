/*
 * Stores an int XORed with a random key from 1 to 999, with the high half kept in the low bits of
 * m_foreInt and the low half in the high bits of m_backInt. Int reverses this, running Init first
 * when the struct is still unset.
 */
using UnityEngine;

public struct sAntiHackInt
{
	private uint m_foreInt;
	private uint m_backInt;
	private uint m_xorKey;
	private bool bIsInit;

	public void Init( uint value )
	{
		m_foreInt = 0;
		m_backInt = 0;
		m_xorKey = (uint)UnityEngine.Random.Range( 1, 1000 );
		uint encoded = value ^ m_xorKey;
		m_foreInt = (0xFFFF0000u & encoded) >> 16;
		m_backInt = (0x0000FFFFu & encoded) << 16;
		bIsInit = true;
	}

	public int Int
	{
		get
		{
			if( !bIsInit )
			{
				Init( 0 );
			}
			uint decoded = (m_foreInt << 16 | m_backInt >> 16) ^ m_xorKey;
			return (int)decoded;
		}
		set
		{
			if( !bIsInit )
			{
				Init( (uint)value );
			}
			uint encoded = (uint)value ^ m_xorKey;
			m_foreInt = (0xFFFF0000u & encoded) >> 16;
			m_backInt = (0x0000FFFFu & encoded) << 16;
		}
	}
}
