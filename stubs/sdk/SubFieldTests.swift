// Stands in for the FIT SDK file SubFieldTests.swift.
