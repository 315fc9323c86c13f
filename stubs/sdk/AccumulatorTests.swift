// Stands in for the FIT SDK file AccumulatorTests.swift.
