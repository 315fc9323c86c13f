// Stands in for the FIT SDK file Encoder.swift.
