// Stands in for the FIT SDK file EndianBinaryReader.cs.
