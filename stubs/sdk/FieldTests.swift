// Stands in for the FIT SDK file FieldTests.swift.
