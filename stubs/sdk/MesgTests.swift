// Stands in for the FIT SDK file MesgTests.swift.
