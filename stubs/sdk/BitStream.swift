// Stands in for the FIT SDK file BitStream.swift.
