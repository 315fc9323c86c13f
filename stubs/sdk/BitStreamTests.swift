// Stands in for the FIT SDK file BitStreamTests.swift.
