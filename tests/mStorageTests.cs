/*
 * Unit tests for mStorage that start each case through InBytes, so every instance begins as a byte
 * count, then check lengths and unit numbers after each step, expecting 1024 per unit and 8 bits
 * per byte.
 */
using Xunit;

public class mStorageTests
{
    /// <summary>
    /// Sets the three inputs and converts to bytes, the state every test starts from.
    /// </summary>
    private static mStorage InBytes(ulong length, int initialType, int convertedType)
    {
        mStorage storage = new mStorage();
        storage.ItsInitialLength = length;
        storage.ItsInitialStorageType = initialType;
        storage.ItsConvertedStorageType = convertedType;
        storage.ConvertToBytes();
        return storage;
    }

    [Fact]
    public void ConvertToBytesStartsFromTheInitialLengthEachTime()
    {
        mStorage storage = InBytes(3, StorageType.megabyte_type, StorageType.kilobyte_type);
        Assert.Equal(3145728UL, storage.ItsCurrentLength);
        Assert.Equal(StorageType.byte_type, storage.ItsCurrentStorageType);

        // A second call must give the same length rather than converting the bytes again.
        storage.ConvertToBytes();
        Assert.Equal(3145728UL, storage.ItsCurrentLength);
    }

    [Fact]
    public void ConvertToOtherUnitDividesAndDropsTheRemainder()
    {
        mStorage storage = InBytes(3, StorageType.megabyte_type, StorageType.kilobyte_type);
        storage.ConvertToOtherUnit();
        Assert.Equal(3072UL, storage.ItsConvertedLength);

        // 1536 bytes is 1.5 kilobytes, and the expected 1 shows the fraction is dropped.
        storage = InBytes(1536, StorageType.byte_type, StorageType.kilobyte_type);
        storage.ConvertToOtherUnit();
        Assert.Equal(1UL, storage.ItsConvertedLength);
    }

    [Fact]
    public void ConvertToBitsIsUndoneByConvertBackToBytes()
    {
        mStorage storage = InBytes(3, StorageType.kilobyte_type, StorageType.kilobyte_type);
        storage.ConvertToOtherUnit();

        // 3 kilobytes times 8 gives 24, with the unit number switched to bits.
        storage.ConvertToBits();
        Assert.Equal(24UL, storage.ItsConvertedLength);
        Assert.Equal(StorageType.bit_type, storage.ItsConvertedStorageType);

        storage.ConvertBackToBytes();
        Assert.Equal(3UL, storage.ItsConvertedLength);
        Assert.Equal(StorageType.kilobyte_type, storage.ItsConvertedStorageType);
    }
}
