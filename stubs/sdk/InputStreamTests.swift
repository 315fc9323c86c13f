// Stands in for the FIT SDK file InputStreamTests.swift.
