from conftest import get, post, redirected_to


def colleges(s, category, degree, city, marks, fees):
    get(s, "/Student/college?collegeName=" + category)
    response = post(s, "/Student/filter", data={"domain": degree, "city": city, "marks": marks, "fees": fees})
    assert redirected_to(response, "/Student/college_lists")
    page = get(s, "/Student/college_lists").text
    return [name for name in ("UET", "FAST", "KEMU", "LUMS") if ">" + name + "</a>" in page]


def test_category_page_offers_every_degree(s):
    page = get(s, "/Student/college?collegeName=Engineering").text
    assert "<h2>Engineering colleges</h2>" in page and "/College/sign_in" in page
    for degree in ("BSCS", "BSSE", "BSEE", "MBBS", "BBA"):
        assert "<option>" + degree + "</option>" in page


def test_filter_lists_matching_college_degrees(s):
    get(s, "/Student/college?collegeName=Engineering")
    post(s, "/Student/filter", data={"domain": "BSCS", "city": "Lahore", "marks": "750", "fees": "60000"})
    page = get(s, "/Student/college_lists").text
    assert '<a href="/College/detail_view_of_college/1">UET</a></td><td>lahore</td><td>BSCS</td><td>700</td><td>50000</td>' in page


def test_filter_rules(s):
    assert colleges(s, "Medical", "BSCS", "lahore", "750", "60000") == []
    assert colleges(s, "Engineering", "BSSE", "lahore", "750", "60000") == []
    assert colleges(s, "Engineering", "BSCS", "islamabad", "800", "200000") == ["FAST"]
    assert colleges(s, "Engineering", "BSCS", "lahore", "690", "60000") == []
    assert colleges(s, "Engineering", "BSCS", "lahore", "750", "40000") == []
    assert colleges(s, "Engineering", "BSCS", "islamabad", "950", "") == ["FAST"]
