/*
 * Converts a storage size between units that are 1024 apart, through a shared current length and
 * unit. ConvertToBytes copies the initial pair into the current pair and multiplies down to bytes.
 * ConvertToOtherUnit then divides up to the converted unit and stores the converted length.
 * ConvertToBits and ConvertBackToBytes scale that length by 8 and back, parking the converted unit
 * in the current unit in between, so they must be called in that order.
 */
using System;

/// <summary>
/// Unit codes are plain ints, ordered so each step from byte upward is a factor of 1024; the
/// conversion methods only move between neighbouring codes.
/// </summary>
public static class StorageType
{
    public const int bit_type = 0;
    public const int byte_type = 1;
    public const int kilobyte_type = 2;
    public const int megabyte_type = 3;
    public const int gigabyte_type = 4;
    public const int terabyte_type = 5;
    public const int petabyte_type = 6;
    public const int exabyte_type = 7;
    public const int zetabyte_type = 8;
    public const int yottabyte_type = 9;
}

public class mStorage
{
    public int ItsInitialStorageType
    {
        get { return itsInitialStorageType; }
        set { itsInitialStorageType = value; }
    }

    public int ItsConvertedStorageType
    {
        get { return itsConvertedStorageType; }
        set { itsConvertedStorageType = value; }
    }

    public int ItsCurrentStorageType
    {
        get { return itsCurrentStorageType; }
        set { itsCurrentStorageType = value; }
    }

    public ulong ItsInitialLength
    {
        get { return itsInitialLength; }
        set { itsInitialLength = value; }
    }

    public ulong ItsConvertedLength
    {
        get { return itsConvertedLength; }
        set { itsConvertedLength = value; }
    }

    /// <summary>
    /// Working value shared by the conversion methods: ConvertToBytes overwrites it and
    /// ConvertToOtherUnit consumes it.
    /// </summary>
    public ulong ItsCurrentLength
    {
        get { return itsCurrentLength; }
        set { itsCurrentLength = value; }
    }

    public void ConvertToBytes()
    {
        // Restarting from the initial values means repeated calls give the same byte count instead
        // of compounding.
        ItsCurrentLength = ItsInitialLength;
        ItsCurrentStorageType = ItsInitialStorageType;

        while (ItsCurrentStorageType != StorageType.byte_type)
        {
            // Scaling happens before the unit steps down one level, so 3 gigabytes becomes 3072,
            // 3145728, then 3221225472 as the unit reaches bytes; ulong multiplication outside a
            // checked context wraps instead of throwing.
            ItsCurrentLength = ItsCurrentLength * 1024;

            switch (ItsCurrentStorageType)
            {
                case StorageType.byte_type:
                    ItsCurrentStorageType = StorageType.byte_type;
                    break;
                case StorageType.kilobyte_type:
                    ItsCurrentStorageType = StorageType.byte_type;
                    break;
                case StorageType.megabyte_type:
                    ItsCurrentStorageType = StorageType.kilobyte_type;
                    break;
                case StorageType.gigabyte_type:
                    ItsCurrentStorageType = StorageType.megabyte_type;
                    break;
                case StorageType.terabyte_type:
                    ItsCurrentStorageType = StorageType.gigabyte_type;
                    break;
                case StorageType.petabyte_type:
                    ItsCurrentStorageType = StorageType.terabyte_type;
                    break;
                case StorageType.exabyte_type:
                    ItsCurrentStorageType = StorageType.petabyte_type;
                    break;
                case StorageType.zetabyte_type:
                    ItsCurrentStorageType = StorageType.exabyte_type;
                    break;
                case StorageType.yottabyte_type:
                    ItsCurrentStorageType = StorageType.zetabyte_type;
                    break;
            }
        }

        ItsCurrentStorageType = StorageType.byte_type;
    }

    public void ConvertToOtherUnit()
    {
        // Expects the current pair to be in bytes, as left by ConvertToBytes; each pass divides by
        // 1024 and moves the unit up one level.
        while (ItsCurrentStorageType != ItsConvertedStorageType)
        {
            // Integer division drops remainders, so 1536 bytes to kilobytes gives 1, while
            // 3221225472 bytes to gigabytes goes 3145728, 3072, 3.
            ItsCurrentLength = ItsCurrentLength / 1024;

            switch (ItsCurrentStorageType)
            {
                case StorageType.byte_type:
                    ItsCurrentStorageType = StorageType.kilobyte_type;
                    break;
                case StorageType.kilobyte_type:
                    ItsCurrentStorageType = StorageType.megabyte_type;
                    break;
                case StorageType.megabyte_type:
                    ItsCurrentStorageType = StorageType.gigabyte_type;
                    break;
                case StorageType.gigabyte_type:
                    ItsCurrentStorageType = StorageType.terabyte_type;
                    break;
                case StorageType.terabyte_type:
                    ItsCurrentStorageType = StorageType.petabyte_type;
                    break;
                case StorageType.petabyte_type:
                    ItsCurrentStorageType = StorageType.exabyte_type;
                    break;
                case StorageType.exabyte_type:
                    ItsCurrentStorageType = StorageType.zetabyte_type;
                    break;
                case StorageType.zetabyte_type:
                    ItsCurrentStorageType = StorageType.yottabyte_type;
                    break;
            }

        }

        ItsConvertedLength = ItsCurrentLength;
    }

    public void ConvertToBits()
    {
        // Multiplies the count in the converted unit, so 3 gigabytes becomes 24 labelled as bits.
        ItsConvertedLength = ItsConvertedLength * 8;
        // The converted unit is parked here so ConvertBackToBytes can restore it.
        ItsCurrentStorageType = ItsConvertedStorageType;
        ItsConvertedStorageType = StorageType.bit_type;
    }

    public void ConvertBackToBytes()
    {
        // Undoes ConvertToBits exactly when its multiply did not wrap, for example 24 back to 3.
        ItsConvertedLength = ItsConvertedLength / 8;
        // Relies on the current unit still holding what ConvertToBits parked; running
        // ConvertToOtherUnit in between would change it.
        ItsConvertedStorageType = ItsCurrentStorageType;
    }

    private int itsInitialStorageType;
    private int itsConvertedStorageType;
    private int itsCurrentStorageType;
    private int itsTempStorageType;

    private UInt64 itsInitialLength;
    private UInt64 itsConvertedLength;
    private UInt64 itsCurrentLength;
}
