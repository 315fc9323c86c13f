// Stands in for the FIT SDK file ActivityReEncodeTests.swift.
