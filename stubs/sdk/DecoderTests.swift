// Stands in for the FIT SDK file DecoderTests.swift.
