// Stands in for the FIT SDK file FileHeaderTests.swift.
