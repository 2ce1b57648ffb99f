/*
 * NUnit fixtures. One sets sAntiHackInt to -1 and reads it back. The other round-trips values
 * through Utility.ToHexString and then ToInt or ToUInt.
 */
using UnityEngine;
using NUnit.Framework;
using BowlingKingCommon;

[TestFixture]
public class Utility_Test_AntiHack {
    [Test]
    public void Negative() {
        sAntiHackInt antiHackInt = new sAntiHackInt();
        antiHackInt.Init (0);
        antiHackInt.Int = -1;
        Assert.AreEqual (antiHackInt.Int, -1);
    }

    [Test]
    public void Minus1() {
        sAntiHackInt antiHackInt = new sAntiHackInt();
        antiHackInt.Init (0);
        antiHackInt.Int = -1;
        Assert.AreEqual (antiHackInt.Int, -1);
    }
}

[TestFixture]
public class Utility_Test_HexString {
    [Test]
    public void Negative() {
        string text = "0xFFFFFFFF";
		int testInt = Utility.ToInt(Utility.XOR_EncryptDecrypt(text, 0xFFFFFFFF ));
        Assert.AreNotEqual(0, testInt);
    }

    [Test]
    public void ToHexString_Test() {
        // 5468 formats as "155c" and parses back to 5468.
        string text = Utility.ToHexString(5468);
        int testInt = Utility.ToInt(text);
        Assert.AreEqual(5468, testInt);
    }

    [Test]
    public void ToUInt_MaxNegative() {
        uint maxNegativeUInt = uint.MaxValue;
        // uint.MaxValue formats to the same "ffffffff" text as -1, but parses through uint.Parse.
        string text = Utility.ToHexString(maxNegativeUInt);

        uint testUInt = Utility.ToUInt(text);
        Assert.AreEqual(maxNegativeUInt, testUInt);
    }

    [Test]
    public void ToInt_Minus1() {
        int minus1Int = -1;
        // -1 formats as "ffffffff", which int.Parse with HexNumber reads back as -1. The -2 and -3
        // tests work the same way through "fffffffe" and "fffffffd".
        string text = Utility.ToHexString(minus1Int);

        int testInt = Utility.ToInt(text);
        Assert.AreEqual(minus1Int, testInt);
    }
        
    [Test]
    public void ToInt_Minus2() {
        int minus2Int = -2;
        string text = Utility.ToHexString(minus2Int);

        int testInt = Utility.ToInt(text);
        Assert.AreEqual(minus2Int, testInt);
    }

    [Test]
    public void ToInt_Minus3() {
        int minus3Int = -3;
        string text = Utility.ToHexString(minus3Int);

        int testInt = Utility.ToInt(text);
        Assert.AreEqual(minus3Int, testInt);
    }
}
