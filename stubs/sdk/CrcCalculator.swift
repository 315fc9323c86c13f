// Stands in for the FIT SDK file CrcCalculator.swift.
