// Stands in for the FIT SDK file TestData.swift.
