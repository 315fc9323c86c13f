// Stands in for the FIT SDK file EncoderTests.swift.
