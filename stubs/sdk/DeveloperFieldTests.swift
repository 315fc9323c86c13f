// Stands in for the FIT SDK file DeveloperFieldTests.swift.
