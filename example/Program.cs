/*
 * Pushes one length through the four conversions in order, taking the length and unit numbers from
 * the command line and printing each result.
 */
using System;

// Usage: LENGTH FROM_TYPE TO_TYPE, with the unit numbers of StorageType.
mStorage storage = new mStorage();
// Missing or non-numeric arguments throw here, before any conversion runs.
storage.ItsInitialLength = UInt64.Parse(args[0]);
storage.ItsInitialStorageType = int.Parse(args[1]);
storage.ItsConvertedStorageType = int.Parse(args[2]);

storage.ConvertToBytes();
Print("ConvertToBytes", storage.ItsCurrentLength, storage.ItsCurrentStorageType);
// Each call builds on the state the previous call left.
storage.ConvertToOtherUnit();
Print("ConvertToOtherUnit", storage.ItsConvertedLength, storage.ItsConvertedStorageType);
storage.ConvertToBits();
Print("ConvertToBits", storage.ItsConvertedLength, storage.ItsConvertedStorageType);
storage.ConvertBackToBytes();
Print("ConvertBackToBytes", storage.ItsConvertedLength, storage.ItsConvertedStorageType);

static void Print(string step, ulong length, int type)
{
    Console.WriteLine(step + ": " + length + " (type " + type + ")");
}
