// Stands in for the FIT SDK file CrcCalculatorTests.swift.
