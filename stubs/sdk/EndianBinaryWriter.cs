// Stands in for the FIT SDK file EndianBinaryWriter.cs.
