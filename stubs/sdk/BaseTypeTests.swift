// Stands in for the FIT SDK file BaseTypeTests.swift.
