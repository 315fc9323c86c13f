// Stands in for the FIT SDK file Decoder.swift.
